/*
 * Builds an uppercase code from text by joining the first element GetWuBiMaMethod returns for each
 * character.
 */
namespace CreatePinYinMa
{
	using System;
	using System.Windows.Forms;

	public partial class GetWuBiMa
	{
		#region 获得五笔码
		
		/// <summary> 
		/// 获得五笔码
		/// </summary>
		public string WuBiMa(string ziFuChuan)   //获得五笔码
			{   
				// Null, empty or whitespace-only input yields an empty string.
				if (string.IsNullOrWhiteSpace(ziFuChuan)) return string.Empty;
				string WuBiMa = string.Empty;
				foreach (char c in ziFuChuan)
				{
					// Only index 0 is taken, so each character adds one entry.
					WuBiMa += GetWuBiMaMethod(c.ToString()) [0];
				}
				return WuBiMa.ToUpper();
			}
		
		#endregion
}
}

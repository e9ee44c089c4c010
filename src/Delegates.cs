/*
 * Declares two parameterless delegate types that return nothing.
 */
namespace CreatePinYinMa
{
    //工作线程通过Invoke在主线程上调用的委托
    public delegate void DelegateGetTextValue();

    public delegate void DelegateConfigButtonEnable();
}

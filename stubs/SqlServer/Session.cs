// Stand-in for SQL Server: one client connection, with its own connection to the SQLite file.
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServer;

class Session(TcpClient client, string databaseFile)
{
    // Chinese_PRC_CI_AS (LCID 0x0804, case, kana and width ignored): varchar travels in code page 936.
    static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };
    static readonly Encoding VarChar = Encoding.GetEncoding(936);
    const byte NVarChar = 0xE7, IntN = 0x26, FltN = 0x6D;

    readonly NetworkStream stream = client.GetStream();
    readonly SqliteConnection db = new($"Data Source={databaseFile};Pooling=False");
    int packetSize = 4096;

    public void Run()
    {
        using (client)
        using (db)
        {
            db.Open();
            Exec("ATTACH DATABASE ':memory:' AS INFORMATION_SCHEMA;" +
                 "CREATE TABLE INFORMATION_SCHEMA.TABLES (TABLE_SCHEMA, TABLE_NAME, TABLE_TYPE);" +
                 "CREATE TABLE INFORMATION_SCHEMA.COLUMNS (TABLE_NAME, COLUMN_NAME, ORDINAL_POSITION, DATA_TYPE)");
            try
            {
                while (true)
                {
                    var (type, data) = Receive();
                    var answer = type switch
                    {
                        0x12 => PreLogin(),
                        0x10 => Login(data),
                        0x01 => Batch(data),
                        0x03 => Rpc(data),
                        0x06 => Tokens(w => Done(w, 0xFD, 0x20, 0, 0)), // attention: acknowledged
                        _ => null,
                    };
                    if (answer != null) Send(answer);
                }
            }
            catch (IOException) { } // the client went away (EndOfStreamException too)
        }
    }

    (byte, byte[]) Receive()
    {
        var message = new MemoryStream();
        var header = new byte[8];
        do
        {
            stream.ReadExactly(header);
            var body = new byte[(header[2] << 8 | header[3]) - 8];
            stream.ReadExactly(body);
            message.Write(body);
        } while ((header[1] & 1) == 0);
        return (header[0], message.ToArray());
    }

    // Sends a tabular result (packet type 4), split into packets of the size agreed at login.
    void Send(byte[] answer)
    {
        int chunk = packetSize - 8, packets = Math.Max(1, (answer.Length + chunk - 1) / chunk);
        for (int i = 0; i < packets; i++)
        {
            int length = Math.Min(chunk, answer.Length - i * chunk) + 8;
            stream.Write([4, (byte)(i == packets - 1 ? 1 : 0), (byte)(length >> 8), (byte)length, 0, 0, (byte)(i + 1), 0]);
            stream.Write(answer, i * chunk, length - 8);
        }
    }

    // VERSION 11.0 and ENCRYPTION "not supported", so that nothing is encrypted.
    static byte[] PreLogin() => [0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 11, 0, 0, 0, 0, 0, 2];

    byte[] Login(byte[] login)
    {
        packetSize = BitConverter.ToInt32(login, 8);
        string database = Encoding.Unicode.GetString(login, BitConverter.ToUInt16(login, 68), BitConverter.ToUInt16(login, 70) * 2);
        return Tokens(w =>
        {
            Token(w, 0xE3, b => { b.Write((byte)1); BVarChar(b, database == "" ? "master" : database); BVarChar(b, ""); });
            Token(w, 0xE3, b => { b.Write((byte)7); b.Write((byte)5); b.Write(Collation); b.Write((byte)0); });
            Token(w, 0xE3, b => { b.Write((byte)4); BVarChar(b, packetSize.ToString()); BVarChar(b, ""); });
            Token(w, 0xAD, b => { b.Write((byte)1); b.Write([0x74, 0, 0, 4]); BVarChar(b, "SQL Server stand-in"); b.Write([11, 0, 0, 0]); });
            Done(w, 0xFD, 0, 0, 0);
        });
    }

    byte[] Batch(byte[] data)
    {
        int start = BitConverter.ToInt32(data, 0); // ALL_HEADERS
        return Execute(Encoding.Unicode.GetString(data, start, data.Length - start), [], false);
    }

    // Only sp_executesql: the statement, the parameter declarations, then the parameters by name.
    byte[] Rpc(byte[] data)
    {
        var reader = new BinaryReader(new MemoryStream(data));
        reader.BaseStream.Position = reader.ReadInt32();
        int nameLength = reader.ReadUInt16();
        string procedure = nameLength == 0xFFFF ? reader.ReadUInt16().ToString() : Encoding.Unicode.GetString(reader.ReadBytes(nameLength * 2));
        reader.ReadUInt16(); // option flags
        var parameters = new List<SqliteParameter>();
        while (reader.BaseStream.Position < data.Length)
        {
            string name = Encoding.Unicode.GetString(reader.ReadBytes(reader.ReadByte() * 2));
            reader.ReadByte(); // status flags
            parameters.Add(new SqliteParameter(name == "" ? "@" + parameters.Count : name, ReadValue(reader)));
        }
        if (procedure != "10" && !procedure.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            return Tokens(w => Error(w, 0xFE, 2812, $"Could not find stored procedure '{procedure}'."));
        return Execute((string)parameters[0].Value!, parameters.Skip(2), true);
    }

    static object ReadValue(BinaryReader reader)
    {
        byte type = reader.ReadByte();
        switch (type)
        {
            case IntN: case 0x68: case FltN: // int family, bit, float
                reader.ReadByte();
                var bytes = reader.ReadBytes(reader.ReadByte());
                return bytes.Length switch
                {
                    0 => DBNull.Value,
                    1 => bytes[0],
                    2 => BitConverter.ToInt16(bytes),
                    4 => type == FltN ? BitConverter.ToSingle(bytes) : BitConverter.ToInt32(bytes),
                    _ => type == FltN ? BitConverter.ToDouble(bytes) : BitConverter.ToInt64(bytes),
                };
            case NVarChar: case 0xEF: case 0xA7: case 0xAF: // nvarchar, nchar, varchar, char
                int maxLength = reader.ReadUInt16();
                reader.ReadBytes(5); // collation
                var text = maxLength == 0xFFFF ? ReadPlp(reader) : ReadShortLength(reader);
                if (text == null) return DBNull.Value;
                return (type == NVarChar || type == 0xEF ? Encoding.Unicode : VarChar).GetString(text);
            default:
                throw new NotSupportedException($"parameter type 0x{type:X2}");
        }
    }

    static byte[]? ReadShortLength(BinaryReader reader)
    {
        int length = reader.ReadUInt16();
        return length == 0xFFFF ? null : reader.ReadBytes(length);
    }

    static byte[]? ReadPlp(BinaryReader reader)
    {
        if (reader.ReadUInt64() == ulong.MaxValue) return null;
        var value = new MemoryStream();
        for (int chunk; (chunk = reader.ReadInt32()) != 0;) value.Write(reader.ReadBytes(chunk));
        return value.ToArray();
    }

    // Runs the SQL in SQLite and answers with every result set read to the end, so that no read lock
    // is held while the client sends its next commands on other connections.
    byte[] Execute(string sql, IEnumerable<SqliteParameter> parameters, bool rpc)
    {
        byte statementDone = rpc ? (byte)0xFF : (byte)0xFD, finalDone = rpc ? (byte)0xFE : (byte)0xFD;
        return Tokens(w =>
        {
            try
            {
                if (sql.Contains("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase)) FillInformationSchema();
                using var command = db.CreateCommand();
                // The SQL reaches SQLite unchanged, so T-SQL syntax that SQLite lacks, such as
                // SELECT TOP, fails here, while SQL Server would run it.
                command.CommandText = sql;
                command.Parameters.AddRange(parameters);
                using var reader = command.ExecuteReader();
                do
                {
                    if (reader.FieldCount == 0) continue;
                    var rows = new List<object[]>();
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                    WriteResultSet(w, reader, rows);
                    Done(w, statementDone, 0x11, 0xC1, rows.Count); // more, count; a SELECT
                } while (reader.NextResult());
                if (rpc) { w.Write((byte)0x79); w.Write(0); } // return status 0
                Done(w, finalDone, reader.RecordsAffected < 0 ? 0 : 0x10, 0, Math.Max(reader.RecordsAffected, 0));
            }
            catch (Exception e) when (e is SqliteException or NotSupportedException)
            {
                // The error number is SQLite's result code, or 0, not a SQL Server error number,
                // so SqlException.Number differs from what SQL Server would report.
                Error(w, finalDone, e is SqliteException s ? s.SqliteErrorCode : 0, e.Message);
            }
        });
    }

    /// <summary>
    /// The catalogue is rebuilt from sqlite_master before each statement that names
    /// INFORMATION_SCHEMA. It puts every table under dbo and gives SQLite's declared type text as
    /// DATA_TYPE, while SQL Server's views have more columns, such as TABLE_CATALOG.
    /// </summary>
    void FillInformationSchema() => Exec(
        "DELETE FROM INFORMATION_SCHEMA.TABLES; DELETE FROM INFORMATION_SCHEMA.COLUMNS;" +
        "INSERT INTO INFORMATION_SCHEMA.TABLES SELECT 'dbo', name, CASE type WHEN 'view' THEN 'VIEW' ELSE 'BASE TABLE' END" +
        " FROM main.sqlite_master WHERE type IN ('table', 'view') AND name NOT LIKE 'sqlite_%';" +
        "INSERT INTO INFORMATION_SCHEMA.COLUMNS SELECT t.TABLE_NAME, c.name, c.cid + 1, c.type" +
        " FROM INFORMATION_SCHEMA.TABLES t, pragma_table_info(t.TABLE_NAME, 'main') c");

    void Exec(string sql)
    {
        using var command = db.CreateCommand();
        command.CommandText = sql;
        command.ExecuteNonQuery();
    }

    // SQLite's values go out as bigint when all are integers, float when all are numbers, else nvarchar(max).
    static void WriteResultSet(BinaryWriter w, SqliteDataReader reader, List<object[]> rows)
    {
        var types = new byte[reader.FieldCount];
        w.Write((byte)0x81);
        w.Write((ushort)types.Length);
        for (int i = 0; i < types.Length; i++)
        {
            var values = rows.Select(row => row[i]).Where(v => v is not DBNull).ToList();
            // Types come from the values read, not from the declared columns. An int column comes
            // back as bigint, a real one as float, and an all-null one as nvarchar(max), where SQL
            // Server reports the declared types.
            types[i] = values.Count == 0 ? NVarChar : values.All(v => v is long) ? IntN : values.All(v => v is long or double) ? FltN : NVarChar;
            w.Write(0); // user type
            w.Write((ushort)1); // nullable
            w.Write(types[i]);
            if (types[i] == NVarChar)
            {
                w.Write((ushort)0xFFFF);
                w.Write(Collation);
            }
            else w.Write((byte)8);
            BVarChar(w, reader.GetName(i));
        }
        foreach (var row in rows)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < types.Length; i++)
            {
                if (types[i] == NVarChar)
                {
                    if (row[i] is DBNull) { w.Write(ulong.MaxValue); continue; }
                    var text = Encoding.Unicode.GetBytes(Convert.ToString(row[i])!);
                    w.Write((ulong)text.Length);
                    if (text.Length > 0) { w.Write(text.Length); w.Write(text); }
                    w.Write(0); // terminator
                }
                else if (row[i] is DBNull) w.Write((byte)0);
                else
                {
                    w.Write((byte)8);
                    if (types[i] == IntN) w.Write((long)row[i]);
                    else w.Write(Convert.ToDouble(row[i]));
                }
            }
        }
    }

    static byte[] Tokens(Action<BinaryWriter> write)
    {
        var buffer = new MemoryStream();
        using (var w = new BinaryWriter(buffer)) write(w);
        return buffer.ToArray();
    }

    // A token with the length of its body first.
    static void Token(BinaryWriter w, byte token, Action<BinaryWriter> body)
    {
        w.Write(token);
        var content = Tokens(body);
        w.Write((ushort)content.Length);
        w.Write(content);
    }

    static void Done(BinaryWriter w, byte token, int status, int command, long count)
    {
        w.Write(token);
        w.Write((ushort)status);
        w.Write((ushort)command);
        w.Write(count);
    }

    static void Error(BinaryWriter w, byte done, int number, string message)
    {
        Token(w, 0xAA, b =>
        {
            b.Write(number);
            b.Write((byte)1); // state
            b.Write((byte)16); // severity: the client throws a SqlException
            b.Write((ushort)message.Length);
            b.Write(Encoding.Unicode.GetBytes(message));
            BVarChar(b, "SQL Server stand-in");
            BVarChar(b, "");
            // The line is always 1 here, while SQL Server reports the line within the batch.
            b.Write(1); // line
        });
        Done(w, done, 2, 0, 0);
    }

    static void BVarChar(BinaryWriter w, string text)
    {
        w.Write((byte)text.Length);
        w.Write(Encoding.Unicode.GetBytes(text));
    }
}

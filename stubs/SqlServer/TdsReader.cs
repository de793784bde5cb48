// Part of the stand-in for SQL Server used on machines that cannot have SQL Server:
// reads TDS request payloads, above all the RPC sp_executesql call with its typed parameters.
using System.Text;

namespace SqlServerStub;

sealed class TdsReader
{
    readonly byte[] data;
    int pos;

    public TdsReader(byte[] data) { this.data = data; }

    public int Remaining => data.Length - pos;
    public int U8() => data[pos++];
    public int U16() { pos += 2; return BitConverter.ToUInt16(data, pos - 2); }
    public int I32() { pos += 4; return BitConverter.ToInt32(data, pos - 4); }
    public long I64() { pos += 8; return BitConverter.ToInt64(data, pos - 8); }
    public byte[] Bytes(int n) { pos += n; return data[(pos - n)..pos]; }
    public string Ucs2(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));
    public string Ucs2At(int offset, int chars) => Encoding.Unicode.GetString(data, offset, chars * 2);
    public void SkipAllHeaders() => pos += BitConverter.ToInt32(data, pos);

    // RPC: name or ProcID, option flags, then parameters; sp_executesql gets @stmt and @params unnamed first.
    public (string sql, Dictionary<string, object> parameters) ExecuteSqlRequest()
    {
        int nameLength = U16();
        string name = nameLength == 0xFFFF ? (U16() == 10 ? "sp_executesql" : "#proc") : Ucs2(nameLength);
        // Only sp_executesql is served; any other procedure name or ProcID fails with error 2812.
        if (!name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            throw new SqlStubException(2812, "Could not find stored procedure '" + name + "'.");
        U16();
        var values = new List<(string, object)>();
        while (Remaining > 0 && data[pos] != 0x80 && data[pos] != 0xFF)
        {
            string paramName = Ucs2(U8());
            // Status flags are ignored, so output parameters are treated as input and their values
            // are never sent back.
            U8(); // status flags
            values.Add((paramName, Value()));
        }
        var parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        for (int i = 2; i < values.Count; i++)
        {
            var (paramName, value) = values[i];
            parameters[paramName.StartsWith('@') ? paramName : "@" + paramName] = value;
        }
        return ((string)values[0].Item2, parameters);
    }

    // TYPE_INFO followed by the value, converted to the CLR type the engine expects.
    object Value()
    {
        int type = U8();
        switch (type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: // INTN BITN FLTN MONEYN DATETIMN GUID
            {
                U8();
                int n = U8();
                return n == 0 ? DBNull.Value : Fixed(type, n);
            }
            case 0x28: // DATEN
                return U8() == 0 ? DBNull.Value : Date();
            case 0x2A: // DATETIME2N
            {
                int scale = U8(), n = U8();
                if (n == 0) return DBNull.Value;
                long time = 0;
                for (int i = 0; i < n - 3; i++) time |= (long)U8() << (8 * i);
                for (int i = scale; i < 7; i++) time *= 10;
                return Date().AddTicks(time);
            }
            case 0x6A: case 0x6C: // DECIMALN NUMERICN
            {
                U8(); U8();
                int scale = U8(), n = U8();
                if (n == 0) return DBNull.Value;
                bool positive = U8() == 1;
                var m = new byte[16];
                Array.Copy(Bytes(n - 1), m, n - 1);
                return new decimal(BitConverter.ToInt32(m, 0), BitConverter.ToInt32(m, 4), BitConverter.ToInt32(m, 8), !positive, (byte)scale);
            }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD: // (N)VARCHAR (N)CHAR VARBINARY BINARY
            {
                int max = U16();
                // The collation bytes are skipped. VARCHAR and TEXT are always decoded as Latin-1,
                // not with the code page of the sent collation as SQL Server does.
                if (type != 0xA5 && type != 0xAD) pos += 5; // collation
                byte[] b;
                if (max == 0xFFFF) b = Plp();
                else { int n = U16(); b = n == 0xFFFF ? null : Bytes(n); }
                return Convert(type, b);
            }
            case 0x63: case 0x23: case 0x22: // NTEXT TEXT IMAGE
            {
                I32();
                if (type != 0x22) pos += 5;
                int n = I32();
                return Convert(type, n == -1 ? null : Bytes(n));
            }
            default: throw new SqlStubException(50000, "Parameter type 0x" + type.ToString("X2") + " is not supported.");
        }
    }

    object Fixed(int type, int n) => (type, n) switch
    {
        (0x26, 1) => (byte)U8(),
        (0x26, 2) => (short)U16(),
        (0x26, 4) => I32(),
        (0x26, 8) => I64(),
        (0x68, _) => U8() != 0,
        (0x6D, 4) => BitConverter.ToSingle(Bytes(4)),
        (0x6D, 8) => BitConverter.ToDouble(Bytes(8)),
        (0x6E, 4) => I32() / 10000m,
        (0x6E, 8) => ((long)I32() << 32 | (uint)I32()) / 10000m,
        (0x6F, 4) => new DateTime(1900, 1, 1).AddDays(U16()).AddMinutes(U16()),
        (0x6F, 8) => new DateTime(1900, 1, 1).AddDays(I32()).AddMilliseconds(Math.Round((uint)I32() / 0.3)),
        (0x24, 16) => new Guid(Bytes(16)),
        _ => throw new SqlStubException(50000, "Parameter type 0x" + type.ToString("X2") + " of length " + n + " is not supported."),
    };

    DateTime Date() => DateTime.MinValue.AddDays(U8() | U8() << 8 | U8() << 16);

    static object Convert(int type, byte[] b) => b == null ? DBNull.Value : type switch
    {
        0xE7 or 0xEF or 0x63 => Encoding.Unicode.GetString(b),
        0xA7 or 0xAF or 0x23 => Encoding.Latin1.GetString(b),
        _ => b,
    };

    // PLP: total length (all ones = NULL), then chunks of (length, bytes) up to a zero length.
    byte[] Plp()
    {
        if (I64() == -1) return null;
        var result = new MemoryStream();
        for (int n; (n = I32()) != 0;) result.Write(Bytes(n));
        return result.ToArray();
    }
}

// Part of the stand-in for SQL Server used on machines that cannot have SQL Server:
// writes TDS response tokens (LOGINACK, ENVCHANGE, COLMETADATA, ROW, DONE, ERROR, RETURNSTATUS).
using System.Globalization;
using System.Numerics;
using System.Text;

namespace SqlServerStub;

sealed class TdsWriter
{
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS

    // CLR column type -> fixed TDS type and length; string and byte[] go as NVARCHAR(MAX)/VARBINARY(MAX), decimal as DECIMAL(38,s)
    static readonly Dictionary<Type, (byte type, byte length)> FixedTypes = new()
    {
        [typeof(int)] = (0x26, 4), [typeof(long)] = (0x26, 8), [typeof(short)] = (0x26, 2), [typeof(byte)] = (0x26, 1),
        [typeof(bool)] = (0x68, 1), [typeof(DateTime)] = (0x6F, 8), [typeof(double)] = (0x6D, 8),
    };

    readonly MemoryStream ms = new();

    public byte[] ToArray() => ms.ToArray();
    public void Clear() => ms.SetLength(0);
    public void U8(int v) => ms.WriteByte((byte)v);
    public void Bytes(params byte[] b) => ms.Write(b);
    public void U16(int v) { U8(v); U8(v >> 8); }
    public void I32(int v) => ms.Write(BitConverter.GetBytes(v));
    public void I64(long v) => ms.Write(BitConverter.GetBytes(v));
    void Ucs2(string s) => ms.Write(Encoding.Unicode.GetBytes(s));
    void BVarChar(string s) { U8(s.Length); Ucs2(s); }
    void BVarByte(byte[] b) { U8(b.Length); Bytes(b); }

    // A token with a 2-byte length: Begin writes the token and room for the length, End fills it in.
    int Begin(int token) { U8(token); U16(0); return (int)ms.Length; }
    void End(int start)
    {
        int n = (int)ms.Length - start;
        var buffer = ms.GetBuffer();
        buffer[start - 2] = (byte)n;
        buffer[start - 1] = (byte)(n >> 8);
    }

    public void EnvChange(int type, string newValue, string oldValue)
    {
        int start = Begin(0xE3);
        U8(type); BVarChar(newValue); BVarChar(oldValue);
        End(start);
    }

    public void EnvChange(int type, byte[] newValue, byte[] oldValue)
    {
        int start = Begin(0xE3);
        U8(type); BVarByte(newValue); BVarByte(oldValue);
        End(start);
    }

    /// <summary>
    /// Every login gets the same server name, version bytes and TDS 7.4, whereas a real SQL Server
    /// reports its own version and the TDS version it agreed with the client.
    /// </summary>
    public void LoginAck()
    {
        int start = Begin(0xAD);
        U8(1); // SQL_TSQL
        Bytes(0x74, 0x00, 0x00, 0x04); // TDS 7.4
        BVarChar("Microsoft SQL Server");
        Bytes(16, 0, 0x0F, 0xA0);
        End(start);
    }

    public void Done(byte token, int status, int command, long count)
    {
        U8(token); U16(status); U16(command); I64(count);
    }

    public void ReturnStatus(int value) { U8(0x79); I32(value); }

    public void Error(int number, string message)
    {
        int start = Begin(0xAA);
        I32(number); U8(1); U8(16);
        U16(message.Length); Ucs2(message);
        BVarChar("SqlServerStub"); BVarChar(""); I32(1);
        End(start);
    }

    // COLMETADATA and one ROW per row.
    public void Results(ResultSet rs)
    {
        int count = rs.Names.Count;
        var types = new Type[count];
        var scales = new int[count];
        for (int i = 0; i < count; i++)
        {
            var t = rs.Types[i];
            // Any column whose type is unknown or not listed is described and sent as
            // NVARCHAR(MAX) text, where SQL Server describes each column by its declared SQL type
            // and length.
            types[i] = t != null && (FixedTypes.ContainsKey(t) || t == typeof(decimal) || t == typeof(byte[])) ? t : typeof(string);
            if (t == typeof(decimal)) scales[i] = rs.Rows.Select(r => r[i] is decimal d ? (int)d.Scale : 0).DefaultIfEmpty().Max();
        }
        U8(0x81); U16(count);
        for (int i = 0; i < count; i++)
        {
            I32(0); U16(0x0009); // user type; flags nullable, updatability unknown
            if (FixedTypes.TryGetValue(types[i], out var f)) { U8(f.type); U8(f.length); }
            else if (types[i] == typeof(decimal)) Bytes(0x6A, 17, 38, (byte)scales[i]);
            else if (types[i] == typeof(byte[])) Bytes(0xA5, 0xFF, 0xFF);
            else { Bytes(0xE7, 0xFF, 0xFF); Bytes(Collation); }
            BVarChar(rs.Names[i] ?? "");
        }
        foreach (var row in rs.Rows)
        {
            U8(0xD1);
            for (int i = 0; i < count; i++) Value(types[i], scales[i], row[i]);
        }
    }

    void Value(Type type, int scale, object v)
    {
        bool isNull = v == null || v is DBNull;
        if (FixedTypes.TryGetValue(type, out var f))
        {
            U8(isNull ? 0 : f.length);
            if (isNull) return;
            if (type == typeof(int)) I32(Convert.ToInt32(v));
            else if (type == typeof(long)) I64(Convert.ToInt64(v));
            else if (type == typeof(short)) U16(Convert.ToInt16(v));
            else if (type == typeof(byte) || type == typeof(bool)) U8(Convert.ToByte(v));
            else if (type == typeof(double)) Bytes(BitConverter.GetBytes(Convert.ToDouble(v)));
            else DateTimeValue(Convert.ToDateTime(v, CultureInfo.InvariantCulture));
        }
        else if (type == typeof(decimal))
        {
            U8(isNull ? 0 : 17);
            if (isNull) return;
            var d = decimal.Round(Convert.ToDecimal(v), scale);
            var bits = decimal.GetBits(d);
            var m = ((BigInteger)(uint)bits[2] << 64 | (BigInteger)(uint)bits[1] << 32 | (uint)bits[0]) * BigInteger.Pow(10, scale - d.Scale);
            var bytes = new byte[16];
            m.ToByteArray(true).CopyTo(bytes, 0);
            U8(d < 0 ? 0 : 1); Bytes(bytes);
        }
        else Plp(isNull ? null : type == typeof(byte[]) ? (byte[])v : Encoding.Unicode.GetBytes(v as string ?? Convert.ToString(v, CultureInfo.InvariantCulture)));
    }

    // classic DATETIME: days since 1900-01-01 and 1/300 seconds of the day
    void DateTimeValue(DateTime d)
    {
        int days = (d.Date - new DateTime(1900, 1, 1)).Days;
        long ticks = (long)Math.Round(d.TimeOfDay.Ticks * 300 / 1e7);
        if (ticks >= 300L * 86400) { days++; ticks = 0; }
        I32(days); I32((int)ticks);
    }

    // PLP value: total length, one chunk, terminator (all ones for NULL)
    void Plp(byte[] b)
    {
        if (b == null) { I64(-1); return; }
        I64(b.Length);
        if (b.Length > 0) { I32(b.Length); Bytes(b); }
        I32(0);
    }
}

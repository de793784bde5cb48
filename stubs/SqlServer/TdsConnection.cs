// Part of the stand-in for SQL Server used on machines that cannot have SQL Server:
// one TDS 7.4 client connection: packets, PRELOGIN, LOGIN7, SQL batch, RPC sp_executesql,
// attention and transaction manager requests, each answered through the SqlEngine session.
using System.Net.Sockets;
using System.Text;

namespace SqlServerStub;

sealed class TdsConnection
{
    const byte Batch = 1, Rpc = 3, Attention = 6, TransactionManager = 14, Login7 = 16, PreLogin = 18;
    const byte DoneToken = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
    const int DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;

    readonly TcpClient client;
    readonly Stream stream;
    readonly SqlEngine engine;
    SqlSession session;
    int packetSize = 4096;
    long transaction;

    public TdsConnection(TcpClient client, SqlEngine engine)
    {
        this.client = client;
        this.engine = engine;
        stream = client.GetStream();
    }

    public void Run()
    {
        try
        {
            while (ReadMessage(out byte type, out bool reset, out byte[] data))
            {
                // Both reset bits reopen the session, including 0x10, which in TDS resets the
                // connection but keeps the open transaction. Here that transaction is lost.
                if (reset && session != null) { session.Dispose(); session = engine.OpenSession(); }
                if (!Handle(type, data)) break;
            }
        }
        catch (IOException) { }
        catch (Exception ex) { Console.Error.WriteLine("tds: " + ex); }
        finally { session?.Dispose(); client.Close(); }
    }

    // Reads all packets of one message; false at a clean end of the connection.
    bool ReadMessage(out byte type, out bool reset, out byte[] data)
    {
        var header = new byte[8];
        var body = new MemoryStream();
        type = 0; reset = false; data = null;
        for (bool first = true; ; first = false)
        {
            if (!ReadFully(header, first)) return false;
            if (first) { type = header[0]; reset = (header[1] & 0x18) != 0; }
            var payload = new byte[(header[2] << 8 | header[3]) - 8];
            ReadFully(payload, false);
            body.Write(payload);
            if ((header[1] & 1) != 0) break;
        }
        data = body.ToArray();
        return true;
    }

    bool ReadFully(byte[] buffer, bool endAllowed)
    {
        for (int done = 0; done < buffer.Length;)
        {
            int n = stream.Read(buffer, done, buffer.Length - done);
            if (n == 0)
            {
                if (endAllowed && done == 0) return false;
                throw new IOException("connection closed");
            }
            done += n;
        }
        return true;
    }

    bool Handle(byte type, byte[] data)
    {
        var w = new TdsWriter();
        switch (type)
        {
            case PreLogin: WritePreLogin(w); break;
            case Login7: Login(w, data); return true;
            case Batch:
            case Rpc:
            case TransactionManager: Execute(w, type, new TdsReader(data)); break;
            // The request has already run to completion, so attention is only acknowledged and
            // nothing is cancelled.
            case Attention: w.Done(DoneToken, DoneAttn, 0, 0); break;
            default: return false;
        }
        Send(w.ToArray());
        return true;
    }

    static void WritePreLogin(TdsWriter w)
    {
        // option table (token, offset, length; big-endian) then VERSION, ENCRYPTION=NOT_SUP, INSTOPT, THREADID, MARS off
        byte[][] options = { new byte[] { 16, 0, 0x0F, 0xA0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
        int offset = options.Length * 5 + 1;
        for (int i = 0; i < options.Length; offset += options[i].Length, i++)
            w.Bytes((byte)i, (byte)(offset >> 8), (byte)offset, 0, (byte)options[i].Length);
        w.U8(0xFF);
        foreach (var o in options) w.Bytes(o);
    }

    void Login(TdsWriter w, byte[] data)
    {
        var r = new TdsReader(data);
        int size = BitConverter.ToInt32(data, 8);
        string database = r.Ucs2At(BitConverter.ToUInt16(data, 68), BitConverter.ToUInt16(data, 70));
        if (database == "") database = "master";
        // No login name or password is checked. The database name is only echoed in the ENVCHANGE
        // and does not select a database for the session.
        session = engine.OpenSession();
        w.EnvChange(1, database, "master");
        w.EnvChange(7, TdsWriter.Collation, Array.Empty<byte>());
        w.EnvChange(2, "us_english", "");
        w.LoginAck();
        if (size >= 512 && size <= 32767) packetSize = size;
        w.EnvChange(4, packetSize.ToString(), "4096");
        w.Done(DoneToken, 0, 0, 0);
        // the answer still travels in packets of the pre-login size
        int negotiated = packetSize;
        packetSize = 4096;
        Send(w.ToArray());
        packetSize = negotiated;
    }

    void Execute(TdsWriter w, byte type, TdsReader r)
    {
        r.SkipAllHeaders();
        bool rpc = type == Rpc;
        try
        {
            if (type == TransactionManager) { Transaction(w, r); return; }
            if (type == Batch) { WriteResults(w, session.Execute(r.Ucs2(r.Remaining / 2), null), false); return; }
            var (sql, parameters) = r.ExecuteSqlRequest();
            WriteResults(w, session.Execute(sql, parameters), true);
        }
        catch (Exception ex)
        {
            if (ex is not SqlStubException) Console.Error.WriteLine("tds: " + ex);
            w.Clear(); // drop a half-written result
            w.Error(ex is SqlStubException s ? s.Number : 50000, ex.Message);
            w.Done(rpc ? DoneProc : DoneToken, DoneError, 0, 0);
        }
    }

    // One DONE (DONEINPROC inside an RPC) per statement; DONE_COUNT carries the rows affected or selected.
    static void WriteResults(TdsWriter w, List<StatementResult> results, bool rpc)
    {
        for (int i = 0; i < results.Count; i++)
        {
            var result = results[i];
            int more = rpc || i < results.Count - 1 ? DoneMore : 0;
            byte token = rpc ? DoneInProc : DoneToken;
            if (result.Rows != null)
            {
                w.Results(result.Rows);
                w.Done(token, more | DoneCount, 0xC1, result.Rows.Rows.Count);
            }
            else if (result.RowsAffected >= 0) w.Done(token, more | DoneCount, 0, result.RowsAffected);
            else w.Done(token, more, 0, 0);
        }
        // RPC calls always end with return status 0 and no output parameter values.
        if (rpc) { w.ReturnStatus(0); w.Done(DoneProc, 0, 0, 0); }
        else if (results.Count == 0) w.Done(DoneToken, 0, 0, 0);
    }

    // TM_BEGIN_XACT (5), TM_COMMIT_XACT (7), TM_ROLLBACK_XACT (8), answered with ENVCHANGE 8/9/10.
    void Transaction(TdsWriter w, TdsReader r)
    {
        int request = r.U16();
        var none = Array.Empty<byte>();
        var current = BitConverter.GetBytes(transaction);
        switch (request)
        {
            case 5:
                session.Execute("BEGIN TRANSACTION", null);
                w.EnvChange(8, BitConverter.GetBytes(++transaction), none);
                break;
            case 7:
                session.Execute("COMMIT TRANSACTION", null);
                w.EnvChange(9, none, current);
                break;
            case 8:
                session.Execute("ROLLBACK TRANSACTION", null);
                w.EnvChange(10, none, current);
                break;
            default: throw new SqlStubException(50000, "Transaction manager request " + request + " is not supported.");
        }
        w.Done(DoneToken, 0, 0, 0);
    }

    // Splits a response into packets of the negotiated size (type 4, tabular result).
    void Send(byte[] data)
    {
        int max = packetSize - 8, offset = 0;
        byte id = 1;
        do
        {
            int n = Math.Min(max, data.Length - offset);
            var packet = new byte[n + 8];
            packet[0] = 4;
            packet[1] = (byte)(offset + n == data.Length ? 1 : 0);
            packet[2] = (byte)((n + 8) >> 8);
            packet[3] = (byte)(n + 8);
            packet[5] = 51;
            packet[6] = id++;
            Buffer.BlockCopy(data, offset, packet, 8, n);
            stream.Write(packet);
            offset += n;
        } while (offset < data.Length);
        stream.Flush();
    }
}

// Stand-in for SQL Server, not SQL Server itself: a small TDS server that hands every procedure
// call, sp_executesql statement and batch to MariaDB through MySqlConnector, and answers with
// MariaDB's own rows, row counts and errors. It knows only what Mono's SqlClient sends for this
// program's calls: PRELOGIN without encryption, LOGIN7, RPC and SQL batch.
// Use: SqlServer <host,port from the App.config Data Source> <MariaDB server connection string>
// The login's user, password and database are added to the MariaDB connection string.
using System.Data;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using MySqlConnector;

// Each accepted client runs its own Sesion on a thread-pool task, with its own MariaDB connection.
// A Sesion reads whole TDS messages and dispatches them by type. Tokens builds each reply in
// memory, and Envia then splits it into packets.
string[] direccion = args[0].Split(',');
var escucha = new TcpListener(IPAddress.Parse(direccion[0]), int.Parse(direccion[1]));
escucha.Start();
Console.WriteLine("Escuchando en " + args[0]);
while (true)
{
    TcpClient cliente = escucha.AcceptTcpClient();
    _ = Task.Run(() => new Sesion(cliente, args[1]).Atiende());
}

/// <summary>One client connection and the MariaDB connection opened for it at login.</summary>
class Sesion(TcpClient cliente, string servidorMariaDB)
{
    const byte DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10;
    const byte Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
    readonly NetworkStream red = cliente.GetStream();
    MySqlConnection? mariadb;
    int tamanoPaquete = 4096;

    public void Atiende()
    {
        try
        {
            while (true)
            {
                var (tipo, datos) = LeeMensaje();
                switch (tipo)
                {
                    case 0x12: Prelogin(); break;
                    case 0x10: Login(datos); break;
                    case 0x03: Rpc(datos); break;
                    case 0x01:
                        int inicio = BitConverter.ToInt32(datos, 0);
                        Ejecuta(Encoding.Unicode.GetString(datos, inicio, datos.Length - inicio), CommandType.Text, new(), Done);
                        break;
                    // Attention (cancel) messages land here and get no reply in this stub, while
                    // SQL Server stops the running request and acknowledges it with a DONE token
                    // marked attention.
                    default: Console.WriteLine($"Mensaje TDS 0x{tipo:X2} no atendido"); break;
                }
            }
        }
        catch (EndOfStreamException) { }
        catch (Exception e) { Console.WriteLine(e); }
        finally
        {
            mariadb?.Dispose();
            cliente.Dispose();
        }
    }

    /// <summary>Reads packets until the one marked end of message; the reset bit needs nothing here.</summary>
    (byte, byte[]) LeeMensaje()
    {
        var mensaje = new MemoryStream();
        byte[] cabecera = new byte[8];
        do
        {
            red.ReadExactly(cabecera);
            byte[] cuerpo = new byte[(cabecera[2] << 8 | cabecera[3]) - 8];
            red.ReadExactly(cuerpo);
            mensaje.Write(cuerpo);
        } while ((cabecera[1] & 0x01) == 0);
        return (cabecera[0], mensaje.ToArray());
    }

    /// <summary>Sends one tabular response, split into packets of the size agreed at login.</summary>
    void Envia(MemoryStream respuesta)
    {
        byte[] cuerpo = respuesta.ToArray();
        int pos = 0;
        do
        {
            int n = Math.Min(tamanoPaquete - 8, cuerpo.Length - pos);
            byte ultimo = (byte)(pos + n == cuerpo.Length ? 1 : 0);
            // SPID is always 0 and the packet number always 1 here, unlike SQL Server, which sends
            // the session's SPID and numbers packets in sequence.
            red.Write(new byte[] { 0x04, ultimo, (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, 1, 0 });
            red.Write(cuerpo, pos, n);
            pos += n;
        } while (pos < cuerpo.Length);
    }

    void Prelogin()
    {
        // Options VERSION, ENCRYPTION (2: not supported) and MARS (0), each as token, offset, length.
        Envia(new MemoryStream(new byte[] {
            0x00, 0, 16, 0, 6, 0x01, 0, 22, 0, 1, 0x04, 0, 23, 0, 1, 0xFF,
            15, 0, 0x07, 0xD0, 0, 0, 2, 0 }));
    }

    void Login(byte[] datos)
    {
        string Texto(int pos) => Encoding.Unicode.GetString(datos, BitConverter.ToUInt16(datos, pos), BitConverter.ToUInt16(datos, pos + 2) * 2);
        byte[] clave = Encoding.Unicode.GetBytes(Texto(44));
        for (int i = 0; i < clave.Length; i++)
        {
            int b = clave[i] ^ 0xA5;
            clave[i] = (byte)(b << 4 | b >> 4);
        }
        string baseDatos = Texto(68);
        var salida = new Tokens();
        try
        {
            mariadb = new MySqlConnection(new MySqlConnectionStringBuilder(servidorMariaDB)
            {
                UserID = Texto(40),
                Password = Encoding.Unicode.GetString(clave),
                Database = baseDatos
            }.ConnectionString);
            mariadb.Open();
        }
        catch (Exception e)
        {
            // When MariaDB raised the login failure, its own error number and message go out at
            // class 16, where SQL Server sends 18456 at class 14.
            salida.Error(e, 18456);
            salida.Done(Done, DoneError, 0);
            Envia(salida.Flujo);
            return;
        }
        tamanoPaquete = BitConverter.ToInt32(datos, 8);
        salida.CambioEntorno(1, Cadena(baseDatos), Cadena("master"));
        salida.CambioEntorno(7, [5, .. Tokens.Intercalacion], [0]);
        salida.CambioEntorno(4, Cadena(tamanoPaquete.ToString()), Cadena("4096"));
        byte[] programa = Cadena("Microsoft SQL Server");
        salida.Escribe((byte)0xAD);
        salida.Escribe((ushort)(1 + 4 + programa.Length + 4));
        // The version bytes are fixed, the same as in Prelogin, whatever server is behind.
        salida.Escribe([1, 0x74, 0x00, 0x00, 0x04, .. programa, 15, 0, 0x07, 0xD0]);
        salida.Done(Done, 0, 0);
        Envia(salida.Flujo);
    }

    /// <summary>A B_VARCHAR: its length in characters, then UTF-16.</summary>
    static byte[] Cadena(string texto) => [(byte)texto.Length, .. Encoding.Unicode.GetBytes(texto)];

    /// <summary>A stored procedure by name, or sp_executesql (ProcID 10): statement, declarations, values.</summary>
    void Rpc(byte[] datos)
    {
        int pos = BitConverter.ToInt32(datos, 0);
        int largo = BitConverter.ToUInt16(datos, pos);
        pos += 2;
        string nombre;
        if (largo == 0xFFFF)
        {
            int procId = BitConverter.ToUInt16(datos, pos);
            if (procId != 10)
                throw new NotSupportedException("ProcID " + procId);
            nombre = "sp_executesql";
            pos += 2;
        }
        else
        {
            nombre = Encoding.Unicode.GetString(datos, pos, largo * 2).Trim('[', ']');
            pos += largo * 2;
        }
        pos += 2;
        var parametros = new List<(string Nombre, object Valor)>();
        while (pos < datos.Length)
        {
            string parametro = Encoding.Unicode.GetString(datos, pos + 1, datos[pos] * 2);
            // The status byte is skipped, so output parameters never come back, while SQL Server
            // returns their values in RETURNVALUE tokens.
            pos += 1 + datos[pos] * 2 + 1;
            object valor;
            switch (datos[pos++])
            {
                case 0x26: // INTN: maximum length, length, value
                    int n = datos[pos + 1];
                    pos += 2;
                    valor = n switch
                    {
                        0 => DBNull.Value,
                        1 => datos[pos],
                        2 => BitConverter.ToInt16(datos, pos),
                        4 => BitConverter.ToInt32(datos, pos),
                        _ => BitConverter.ToInt64(datos, pos)
                    };
                    pos += n;
                    break;
                case 0xE7: // NVARCHAR: maximum length, collation, length in bytes, value
                    int bytes = BitConverter.ToUInt16(datos, pos + 7);
                    pos += 9;
                    valor = bytes == 0xFFFF ? DBNull.Value : Encoding.Unicode.GetString(datos, pos, bytes);
                    pos += bytes == 0xFFFF ? 0 : bytes;
                    break;
                default:
                    throw new NotSupportedException($"Tipo TDS 0x{datos[pos - 1]:X2}");
            }
            parametros.Add((parametro, valor));
        }
        if (nombre == "sp_executesql")
        {
            string sentencia = (string)parametros[0].Valor;
            parametros.RemoveRange(0, 2);
            Ejecuta(sentencia, CommandType.Text, parametros, DoneInProc);
        }
        else
            Ejecuta(nombre, CommandType.StoredProcedure, parametros, DoneInProc);
    }

    /// <summary>
    /// Runs the command in MariaDB and answers with every result set, the row count and any error.
    /// An RPC closes with RETURNSTATUS and DONEPROC, a batch with DONE.
    /// </summary>
    void Ejecuta(string texto, CommandType tipo, List<(string Nombre, object Valor)> parametros, byte fin)
    {
        var salida = new Tokens();
        byte estado = 0;
        try
        {
            using var comando = new MySqlCommand(texto, mariadb) { CommandType = tipo };
            foreach (var (nombre, valor) in parametros)
                comando.Parameters.AddWithValue(nombre, valor);
            using var lector = comando.ExecuteReader();
            bool conResultado = false;
            do
            {
                if (lector.FieldCount > 0)
                {
                    salida.Done(fin, DoneMore | DoneCount, salida.Resultado(lector));
                    conResultado = true;
                }
            } while (lector.NextResult());
            if (!conResultado && lector.RecordsAffected >= 0)
                salida.Done(fin, DoneMore | DoneCount, lector.RecordsAffected);
        }
        catch (Exception e)
        {
            salida.Error(e, 50000);
            estado = DoneError;
        }
        if (fin == DoneInProc)
        {
            salida.Escribe((byte)0x79);
            // SQL Server returns the procedure's own RETURN value, while this stub sends 0 on
            // success and -6 on any error.
            salida.Escribe(estado == 0 ? 0 : -6);
            salida.Done(DoneProc, estado, 0);
        }
        else
            salida.Done(Done, estado, 0);
        Envia(salida.Flujo);
    }
}

/// <summary>A TDS token stream, little-endian.</summary>
class Tokens
{
    public static readonly byte[] Intercalacion = [0x09, 0x04, 0xD0, 0x00, 0x34];
    public readonly MemoryStream Flujo = new();
    readonly BinaryWriter escritor;

    public Tokens() => escritor = new BinaryWriter(Flujo);

    public void Escribe(byte valor) => escritor.Write(valor);
    public void Escribe(ushort valor) => escritor.Write(valor);
    public void Escribe(int valor) => escritor.Write(valor);
    public void Escribe(byte[] valor) => escritor.Write(valor);

    public void Done(byte token, byte estado, long filas)
    {
        escritor.Write(token);
        escritor.Write((ushort)estado);
        escritor.Write((ushort)0);
        escritor.Write(filas);
    }

    public void CambioEntorno(byte tipo, byte[] nuevo, byte[] anterior)
    {
        escritor.Write((byte)0xE3);
        escritor.Write((ushort)(1 + nuevo.Length + anterior.Length));
        escritor.Write(tipo);
        escritor.Write(nuevo);
        escritor.Write(anterior);
    }

    /// <summary>An ERROR token of class 16 with the exception's message, MariaDB's own where it comes from MariaDB.</summary>
    public void Error(Exception e, int numero)
    {
        byte[] mensaje = Encoding.Unicode.GetBytes(e.Message);
        escritor.Write((byte)0xAA);
        escritor.Write((ushort)(4 + 1 + 1 + 2 + mensaje.Length + 1 + 1 + 4));
        escritor.Write(e is MySqlException mysql ? mysql.Number : numero);
        escritor.Write((byte)1);
        escritor.Write((byte)16);
        escritor.Write((ushort)(mensaje.Length / 2));
        escritor.Write(mensaje);
        escritor.Write((byte)0);
        escritor.Write((byte)0);
        escritor.Write(0);
    }

    /// <summary>
    /// COLMETADATA and one ROW a row: integer columns as INTN, every other column as NVARCHAR,
    /// dates as yyyy-MM-dd. Returns the number of rows.
    /// </summary>
    public long Resultado(MySqlDataReader lector)
    {
        int columnas = lector.FieldCount;
        byte[] largos = new byte[columnas];
        escritor.Write((byte)0x81);
        escritor.Write((ushort)columnas);
        for (int i = 0; i < columnas; i++)
        {
            Type tipo = lector.GetFieldType(i);
            largos[i] = (byte)(tipo == typeof(int) ? 4 : Type.GetTypeCode(tipo) is >= TypeCode.SByte and <= TypeCode.UInt64 ? 8 : 0);
            escritor.Write(0);
            escritor.Write((ushort)1);
            if (largos[i] > 0)
                escritor.Write([0x26, largos[i]]);
            else
                escritor.Write([0xE7, 0x40, 0x1F, .. Intercalacion]);
            string nombre = lector.GetName(i);
            escritor.Write((byte)nombre.Length);
            escritor.Write(Encoding.Unicode.GetBytes(nombre));
        }
        long filas = 0;
        while (lector.Read())
        {
            filas++;
            escritor.Write((byte)0xD1);
            for (int i = 0; i < columnas; i++)
            {
                object valor = lector.GetValue(i);
                if (largos[i] > 0)
                {
                    escritor.Write(valor is DBNull ? (byte)0 : largos[i]);
                    if (valor is DBNull) continue;
                    if (largos[i] == 4)
                        escritor.Write(Convert.ToInt32(valor));
                    else
                        escritor.Write(Convert.ToInt64(valor));
                }
                else if (valor is DBNull)
                    escritor.Write((ushort)0xFFFF);
                else
                {
                    byte[] texto = Encoding.Unicode.GetBytes(valor is DateTime fecha
                        ? fecha.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)
                        : Convert.ToString(valor, CultureInfo.InvariantCulture)!);
                    escritor.Write((ushort)texto.Length);
                    escritor.Write(texto);
                }
            }
        }
        return filas;
    }
}

// A plain stand-in for the unit controller, which in real life commands printers and cutters.
// It invents nothing: each request is kept in <replyDir>/requests/ and answered with the file
// <replyDir>/<ProcId>.xml as it is, or with a top-level error message when there is no such file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace UnitCtrlStandIn
{
    /// <summary>
    /// Listens on 127.0.0.1:port; one request per connection: reads until the client shuts down
    /// its sending side, keeps the request, answers, closes.
    /// </summary>
    public sealed class StandInServer : IDisposable
    {
        /// <summary>The Id of the error message sent when there is no reply file.</summary>
        public const string NoReplyErrorId = "STANDIN-NOREPLY";

        static readonly Regex HeaderRx = new Regex( @"<Header(?:\s[^>]*)?>(.*?)</Header>", RegexOptions.Singleline );
        static readonly Regex ProcIdRx = new Regex( @"<ProcId(?:\s[^>]*)?>([^<]*)</ProcId>" );
        static readonly Regex DataRx = new Regex( @"<Data[\s/>]" );

        readonly int requestedPort;
        readonly object gate = new object();
        readonly Dictionary<string, int> counters = new Dictionary<string, int>();
        TcpListener listener;
        CancellationTokenSource cts;
        Task acceptLoop;

        /// <param name="replyDir">folder of the reply files &lt;ProcId&gt;.xml</param>
        /// <param name="port">port to listen on; 0 picks a free one</param>
        public StandInServer( string replyDir, int port = 0 )
        {
            ArgumentNullException.ThrowIfNull( replyDir );
            ReplyDir = Path.GetFullPath( replyDir );
            RequestDir = Path.Combine( ReplyDir, "requests" );
            requestedPort = port;
        }

        /// <summary>The folder of the reply files (full path).</summary>
        public string ReplyDir { get; }

        /// <summary>Where the requests are written, as &lt;ProcId&gt;_&lt;n&gt;.xml.</summary>
        public string RequestDir { get; }

        /// <summary>The port actually listened on (set by Start).</summary>
        public int Port { get; private set; }

        /// <summary>Where to write one line per request; null for none.</summary>
        public TextWriter Log { get; set; }

        /// <summary>Starts listening on 127.0.0.1:port.</summary>
        public void Start()
        {
            if( listener != null )
                throw new InvalidOperationException( "already started" );
            listener = new TcpListener( IPAddress.Loopback, requestedPort );
            listener.Start();
            Port = ( (IPEndPoint)listener.LocalEndpoint ).Port;
            cts = new CancellationTokenSource();
            acceptLoop = Task.Run( () => AcceptLoop( listener, cts.Token ) );
        }

        /// <summary>Stops listening (a request being answered is still finished).</summary>
        public void Stop()
        {
            if( listener == null )
                return;
            cts.Cancel();
            listener.Stop();
            try { acceptLoop.Wait(); } catch( AggregateException ) { }
            cts.Dispose();
            listener = null;
        }

        public void Dispose() => Stop();

        /// <summary>The request files kept for a ProcId, oldest first.</summary>
        public string[] RequestFiles( string procId )
        {
            string name = FileName( procId );
            if( !Directory.Exists( RequestDir ) )
                return Array.Empty<string>();
            return Directory.GetFiles( RequestDir, name + "_*.xml" )
                .Select( path => (path, n: int.TryParse( Path.GetFileNameWithoutExtension( path ).Substring( name.Length + 1 ), out int n ) ? n : -1) )
                .Where( f => f.n > 0 )
                .OrderBy( f => f.n )
                .Select( f => f.path )
                .ToArray();
        }

        /// <summary>The header's ProcId of a request, or null; the data part is not looked into.</summary>
        public static string ReadProcId( string requestXml )
        {
            Match header = HeaderRx.Match( requestXml ?? "" );
            if( !header.Success )
                return null;
            Match data = DataRx.Match( requestXml );
            if( data.Success && data.Index < header.Index )
                return null;
            Match procId = ProcIdRx.Match( header.Groups[1].Value );
            return procId.Success ? WebUtility.HtmlDecode( procId.Groups[1].Value ).Trim() : null;
        }

        async Task AcceptLoop( TcpListener server, CancellationToken token )
        {
            while( !token.IsCancellationRequested )
            {
                TcpClient client;
                try
                {
                    client = await server.AcceptTcpClientAsync( token );
                }
                catch( Exception e ) when( e is OperationCanceledException || e is ObjectDisposedException || e is SocketException )
                {
                    if( token.IsCancellationRequested )
                        break;
                    continue;
                }
                _ = Task.Run( () => Handle( client ) );
            }
        }

        void Handle( TcpClient client )
        {
            using( client )
            {
                try
                {
                    client.ReceiveTimeout = 30000;
                    client.SendTimeout = 30000;
                    NetworkStream stream = client.GetStream();
                    var request = new MemoryStream();
                    stream.CopyTo( request );
                    byte[] reply = Answer( request.ToArray() );
                    stream.Write( reply, 0, reply.Length );
                    client.Client.Shutdown( SocketShutdown.Send );
                }
                catch( Exception e ) when( e is IOException || e is SocketException || e is UnauthorizedAccessException )
                {
                    Write( "request failed: " + e.Message );
                }
            }
        }

        byte[] Answer( byte[] request )
        {
            string procId = ReadProcId( Encoding.UTF8.GetString( request ) );
            string name = FileName( procId );
            string kept = Keep( name, request );
            try
            {
                byte[] reply = File.ReadAllBytes( Path.Combine( ReplyDir, name + ".xml" ) );
                Write( $"ProcId {procId}: kept {kept}, answered {name}.xml" );
                return reply;
            }
            catch( Exception e ) when( e is FileNotFoundException || e is DirectoryNotFoundException )
            {
                string detail = procId == null ? "no ProcId in the request" : "no reply file for ProcId " + procId;
                Write( $"ProcId {procId}: kept {kept}, {detail}" );
                return Encoding.UTF8.GetBytes(
                    "<?xml version=\"1.0\" encoding=\"utf-8\"?><Message><Error><Id>" + NoReplyErrorId + "</Id><Detail>"
                    + SecurityElement.Escape( detail ) + "</Detail></Error></Message>" );
            }
        }

        /// <summary>Writes the request to requests/&lt;name&gt;_&lt;n&gt;.xml with the next free n.</summary>
        string Keep( string name, byte[] request )
        {
            lock( gate )
            {
                Directory.CreateDirectory( RequestDir );
                counters.TryGetValue( name, out int n );
                string path;
                do
                {
                    n++;
                    path = Path.Combine( RequestDir, $"{name}_{n}.xml" );
                } while( File.Exists( path ) );
                counters[name] = n;
                File.WriteAllBytes( path, request );
                return Path.GetFileName( path );
            }
        }

        /// <summary>A ProcId made safe as a file name ("NoProcId" when there is none).</summary>
        static string FileName( string procId )
        {
            if( string.IsNullOrEmpty( procId ) )
                return "NoProcId";
            var name = new StringBuilder( procId.Length );
            foreach( char c in procId )
                name.Append( char.IsAsciiLetterOrDigit( c ) || c == '-' || c == '_' || c == '.' ? c : '_' );
            return name.ToString();
        }

        void Write( string line )
        {
            TextWriter log = Log;
            if( log == null )
                return;
            lock( gate )
                log.WriteLine( line );
        }
    }
}

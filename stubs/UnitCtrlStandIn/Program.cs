// A plain stand-in for the unit controller, which in real life commands printers and cutters.
// Usage: UnitCtrlStandIn --port N --replies DIR   (runs until Ctrl+C or SIGTERM)
using System;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;

namespace UnitCtrlStandIn
{
    public static class Program
    {
        public static int Main( string[] args )
        {
            int port = -1;
            string replyDir = null;
            for( int i = 0; i + 1 < args.Length; i += 2 )
            {
                if( args[i] == "--port" && int.TryParse( args[i + 1], out int p ) )
                    port = p;
                else if( args[i] == "--replies" )
                    replyDir = args[i + 1];
                else
                    port = int.MinValue;
            }
            if( args.Length % 2 != 0 || port < 0 || port > 65535 || string.IsNullOrEmpty( replyDir ) )
            {
                Console.Error.WriteLine( "usage: UnitCtrlStandIn --port N --replies DIR   (N = 0 picks a free port)" );
                return 2;
            }

            using var stop = new ManualResetEventSlim();
            Console.CancelKeyPress += ( sender, e ) => { e.Cancel = true; stop.Set(); };
            using PosixSignalRegistration term = PosixSignalRegistration.Create( PosixSignal.SIGTERM, context => { context.Cancel = true; stop.Set(); } );

            using var server = new StandInServer( replyDir, port ) { Log = Console.Out };
            server.Start();
            Console.WriteLine( $"listening on {IPAddress.Loopback}:{server.Port}, replies from {server.ReplyDir}" );
            stop.Wait();
            return 0;
        }
    }
}

/*
 * Reports whether a host answers an ICMP echo request sent through
 * System.Net.NetworkInformation.Ping.
 */
using System;
using System.Net.NetworkInformation;


namespace QUAMERA.HMES
{
    internal static class Network
    {
        public static bool Ping( string zURLNameOrAddress )
        {
            using ( System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping() )
            {
                try
                {
                    // Send blocks until a reply arrives or times out; any status other than
                    // Success, and any exception, gives false.
                    PingReply reply = ping.Send( zURLNameOrAddress );

                    if ( reply.Status == IPStatus.Success )
                    { return true; }
                    else
                    { return false; }
                }
                catch ( Exception )
                {
                    return false;
                }
            }
        }
    }
}

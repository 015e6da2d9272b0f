/*
 * Serializable login reply holding a public address and port, account, check value, message and
 * nested download info.
 */
using System;
using System.Net.Sockets;

namespace Game
{
    [Serializable]
    public class LoginData_V1
    {
        public string public_ip;
        public int port;
        public string account;
        public string check;
        public string msg;

        public DownLoadData downloadData;
    }
}

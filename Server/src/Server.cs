/*
 * Hosts HelloServer as one shared remote object named SayHello, reachable over TCP port 8085 and
 * HTTP port 8086, until Enter is pressed.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Channels.Http;
using General;

namespace Server {
	public class Server
	{
		static int Main(string[] args)
		{       
			TcpChannel tcpChannel= new TcpChannel(8085);//创建一个TCP信道
			HttpChannel httpChannel = new HttpChannel (8086); //创建一个HTTP信道
        
			ChannelServices.RegisterChannel (tcpChannel, false);//将TCP信道注册到信道管理器
			ChannelServices.RegisterChannel (httpChannel, false);//将HTTP信道注册到信道管理器
        
			// Singleton mode means every client call goes to one instance.
			RemotingConfiguration.RegisterWellKnownServiceType(typeof(HelloServer),"SayHello",WellKnownObjectMode.Singleton);//将远程对象类型注册到Remoting 系统中，并将其URI名称设为 SayHello

			Console.Write("服务器开始监听.........,按任意銉退出");
			// Blocking here keeps the process and its channels alive; returning ends both.
			Console.ReadLine();

			return 0;
		}
	}
}

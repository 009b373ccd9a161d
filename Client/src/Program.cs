/*
 * Calls one remote HelloServer service over two .NET Remoting channels, TCP on port 8085 and HTTP
 * on port 8086, and prints each reply. Each channel is registered before its proxy is requested.
 */
using System;
using General;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Channels.Http;

namespace Client
{
    class Client
    {
        public static void Main(string[] args)
        {
            TcpChannel channel = new TcpChannel();   //创建一个channel
            ChannelServices.RegisterChannel(channel, false);  //注册到remoting系统。RegisterChannel方法还可注册HttpChannel、IpcChannel。 这里不能注册两个相同类型的信道(比如TCPChannel)到同一个 Remoting 域。第二个参数表示是否进行安全验证。true表示对用户进行安全验证。
            // Activator.GetObject builds a client-side proxy from the URL, and the cast lets calls
            // on it go over the TCP channel.
            HelloServer obj = (HelloServer)Activator.GetObject(typeof(HelloServer), "tcp://localhost:8085/SayHello");
            if(obj ==null)
            {
                System.Console.Write("Could not locate TCP server");
            }

            HttpChannel httpChannel = new HttpChannel();
            // An HttpChannel can sit beside the TcpChannel because their types differ.
            ChannelServices.RegisterChannel(httpChannel, false);
            HelloServer objHttp = (HelloServer)Activator.GetObject(typeof(HelloServer), "http://localhost:8086/SayHello");
            if (objHttp == null)
            {
                System.Console.Write("Could not locate HTTP server");
            }
            
            System.Console.WriteLine("TCP HelloMethod {0}", obj.HelloMethod("TcpChannel"));
            System.Console.WriteLine("HTTP HelloMethod {0}", objHttp.HelloMethod("HTTPChannel"));
            System.Console.WriteLine("TCP HelloMethod {0}", obj.HelloUserMethod(new User("alice",false)));
            System.Console.WriteLine("http HelloMethod {0}", objHttp.HelloUserMethod(new User("bob", true)));
            int count;
            // Arguments are evaluated left to right, so count is read after HelloCountMethod
            // returns and shows the value this call set.
            System.Console.WriteLine("TCP HelloMethod {0} count:{1}", obj.HelloCountMethod("carol",out count), count);
            System.Console.WriteLine("http HelloMethod {0} count:{1}", objHttp.HelloCountMethod("carol", out count), count);
            System.Console.WriteLine("http HelloMethod {0} count:{1}", objHttp.HelloCountMethod("carol", out count), count);

            // Waits for Enter so the output stays visible.
            System.Console.ReadLine();
        }
    }
}

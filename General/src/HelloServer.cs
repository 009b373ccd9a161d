/*
 * Builds greeting strings from a name or a User and counts calls; as a MarshalByRefObject it is
 * called by reference across app domains.
 */
using System;
using System.Threading;

namespace General
{
    public class HelloServer : MarshalByRefObject
    {
        private int callCount = 0;  //Singleton模式下所有客户端共用这一计数

        public string HelloMethod(string name)
        {
            return "Hi," + name;
        }

        public string HelloUserMethod(User user)
        {
            return "Hi," + user.Name + (user.Male ? "先生" : "女士");
        }

        public string HelloCountMethod(string name, out int count)
        {
            // Interlocked keeps the shared count exact when calls run concurrently, and each
            // caller gets its own new total.
            count = Interlocked.Increment(ref callCount);
            return "Hi," + name;
        }
    }
}

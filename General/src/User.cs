/*
 * Holds a read-only name and gender flag, set only by the constructor; HelloUserMethod reads both
 * to build its greeting.
 */
using System;

namespace General
{
    [Serializable]  //按值封送到服务器
    public class User
    {
        public User(string name, bool male)
        {
            Name = name;
            Male = male;
        }

        public string Name { get; }
        public bool Male { get; }
    }
}

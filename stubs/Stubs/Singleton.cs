// Stand-in for the server product's Common.Patterns.Singleton library: one instance per type,
// made by its factory on first use.
using System;

namespace Common.Patterns.Singleton
{
    public abstract class SingletonFactory<T>
    {
        public abstract T CreateInstance();
    }

    public class Singleton<T, TFactory> where TFactory : SingletonFactory<T>, new()
    {
        private static readonly Lazy<T> instance = new Lazy<T>(() => new TFactory().CreateInstance());

        public static T Instance => instance.Value;
    }
}

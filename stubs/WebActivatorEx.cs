// Stand-in for the WebActivatorEx library, which no registry here serves: only the two attributes
// this project uses, and the start-up hook that runs them.
using System;
using System.Linq;
using System.Reflection;

[assembly: System.Web.PreApplicationStartMethod(typeof(WebActivatorEx.ActivationManager), "Run")]

namespace WebActivatorEx
{
    public abstract class MethodAttribute : Attribute
    {
        public Type Type { get; private set; }
        public string MethodName { get; private set; }

        protected MethodAttribute(Type type, string methodName)
        {
            Type = type;
            MethodName = methodName;
        }

        public void Invoke()
        {
            Type.GetMethod(MethodName, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, null);
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class PreApplicationStartMethodAttribute : MethodAttribute
    {
        public PreApplicationStartMethodAttribute(Type type, string methodName) : base(type, methodName) { }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ApplicationShutdownMethodAttribute : MethodAttribute
    {
        public ApplicationShutdownMethodAttribute(Type type, string methodName) : base(type, methodName) { }
    }

    public static class ActivationManager
    {
        // Called by ASP.NET before the application starts: runs the start methods now and the
        // shutdown methods when the application's domain unloads.
        public static void Run()
        {
            Assembly assembly = typeof(ActivationManager).Assembly;
            foreach (var start in assembly.GetCustomAttributes(typeof(PreApplicationStartMethodAttribute), false).Cast<MethodAttribute>())
                start.Invoke();
            AppDomain.CurrentDomain.DomainUnload += (sender, e) =>
            {
                foreach (var stop in assembly.GetCustomAttributes(typeof(ApplicationShutdownMethodAttribute), false).Cast<MethodAttribute>())
                    stop.Invoke();
            };
        }
    }
}

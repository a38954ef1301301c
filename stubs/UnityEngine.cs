// Stand-in for the part of Unity's UnityEngine assembly that MeldaLio uses; Unity itself is not
// rebuilt here. The console stands for the engine's log, and AndroidJavaClass reaches the Java-side
// stand-ins in Java.cs by reflection, where the Android player would go through JNI.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public static class Debug
    {
        public static void LogError(object message)
        {
            Console.WriteLine(message);
        }
    }

    public enum RuntimePlatform
    {
        OSXPlayer,
        WindowsPlayer,
        LinuxPlayer,
        Android
    }

    public static class Application
    {
        /// <summary>
        /// This machine's platform unless it is set; the example and the tests set Android to play
        /// the Android player.
        /// </summary>
        public static RuntimePlatform platform { get; set; } =
            OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer :
            OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
    }

    public class AndroidJavaObject : IDisposable
    {
        internal object mObject;

        internal AndroidJavaObject(object obj)
        {
            mObject = obj;
        }

        public void Dispose()
        {
            mObject = null;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        private Type mType;

        /// <summary>
        /// Finds the class by its fully qualified Java name; fails when no such class is packaged.
        /// </summary>
        public AndroidJavaClass(string className) : base(null)
        {
            mType = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).FirstOrDefault(t => t != null)
                ?? throw new TypeLoadException("java.lang.ClassNotFoundException: " + className);
        }

        /// <summary>
        /// Calls the public static method of that name whose parameter list fits the arguments; an
        /// AndroidJavaObject goes across as the object that it wraps.
        /// </summary>
        public void CallStatic(string methodName, params object[] args)
        {
            args = args.Select(a => a is AndroidJavaObject o ? o.mObject : a).ToArray();
            MethodInfo method = mType.GetMethods(BindingFlags.Public | BindingFlags.Static)
                .FirstOrDefault(m => m.Name == methodName && Fits(m.GetParameters(), args))
                ?? throw new MissingMethodException("java.lang.NoSuchMethodError: " + mType.FullName + "." + methodName);
            method.Invoke(null, args);
        }

        public T GetStatic<T>(string fieldName)
        {
            FieldInfo field = mType.GetField(fieldName, BindingFlags.Public | BindingFlags.Static)
                ?? throw new MissingFieldException(mType.FullName, fieldName);
            object value = field.GetValue(null);
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(value) : (T)value;
        }

        private static bool Fits(ParameterInfo[] parameters, object[] args)
        {
            return parameters.Length == args.Length && parameters.All(p => args[p.Position] == null
                ? !p.ParameterType.IsValueType : p.ParameterType.IsInstanceOfType(args[p.Position]));
        }
    }
}

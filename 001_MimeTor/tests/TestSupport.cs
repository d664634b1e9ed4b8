using System;
using System.IO;
using System.Reflection;
using Xunit;

// WinForms controls are not thread-safe: run the tests one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MimeTor.Tests
{
    /// <summary>Reaches the private members of the program's classes.</summary>
    internal static class Priv
    {
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static object Call(object target, string name, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(name, All).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static T Get<T>(object target, string name)
        {
            Type type = target.GetType();
            FieldInfo field = type.GetField(name, All);
            if (field != null) return (T)field.GetValue(target);
            return (T)type.GetProperty(name, All).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            Type type = target.GetType();
            FieldInfo field = type.GetField(name, All);
            if (field != null) field.SetValue(target, value);
            else type.GetProperty(name, All).SetValue(target, value);
        }

        /// <summary>The key table that Mono's Control.ModifierKeys reads (0x11 Ctrl, 0x12 Alt; 0x80 = down).</summary>
        public static byte[] KeyState()
        {
            const BindingFlags A = BindingFlags.Static | BindingFlags.Instance | BindingFlags.NonPublic;
            object kb = typeof(System.Windows.Forms.Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", A).GetValue(null);
            return (byte[])kb.GetType().GetField("key_state_table", A).GetValue(kb);
        }

        /// <summary>The program starts in its own folder (files it loads lie beside it).</summary>
        public static void InOutputFolder()
        {
            Directory.SetCurrentDirectory(Path.GetDirectoryName(typeof(Priv).Assembly.Location));
        }
    }
}

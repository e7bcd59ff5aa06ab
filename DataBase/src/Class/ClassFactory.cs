/*
 * Builds run-time classes derived from DynamicClass, each with a public get/set property over a
 * private field for every entry of a property list. All the classes share one in-memory dynamic
 * module. They are cached by Signature, so an equal list returns the Type already built.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using System.Threading;
using SharedDLL.DatabaseContext;

namespace DataBase.Class
{
    /// <summary>
    /// Makes the classes DynamicExpression.CreateClass hands out: one class per property list
    /// (see Signature), derived from DynamicClass, with a public read/write property for each
    /// entry. A class is made once and reused for every later request with the same list.
    /// </summary>
    internal class ClassFactory
    {
        /// <summary>
        /// The constructor is private, so every caller shares this one dynamic assembly and its
        /// cache.
        /// </summary>
        public static readonly ClassFactory Instance = new ClassFactory();

        readonly ModuleBuilder module;
        readonly Dictionary<Signature, Type> classes = new Dictionary<Signature, Type>();
        /// <summary>
        /// Numbers the emitted types so their names differ within the module: the first class is
        /// DynamicClass1, the next DynamicClass2.
        /// </summary>
        int classCount;

        private ClassFactory()
        {
            AssemblyName name = new AssemblyName("DynamicClasses");
            AssemblyBuilder assembly = AssemblyBuilder.DefineDynamicAssembly(name, AssemblyBuilderAccess.Run);
            module = assembly.DefineDynamicModule("Module");
        }

        public Type GetDynamicClass(IEnumerable<DynamicProperty> properties)
        {
            Signature signature = new Signature(properties);
            // The lookup and the Add happen under one lock. Without it, two threads could build
            // two types for one list, or both Add the same key, which throws.
            lock (classes)
            {
                Type type;
                if (!classes.TryGetValue(signature, out type))
                {
                    type = CreateDynamicClass(signature.properties);
                    classes.Add(signature, type);
                }
                return type;
            }
        }

        Type CreateDynamicClass(DynamicProperty[] properties)
        {
            // Interlocked keeps the counter atomic even if it is reached outside the lock.
            string typeName = "DynamicClass" + Interlocked.Increment(ref classCount);
            TypeBuilder tb = module.DefineType(typeName, TypeAttributes.Class | TypeAttributes.Public, typeof(DynamicClass));
            foreach (DynamicProperty dp in properties)
            {
                FieldBuilder fb = tb.DefineField("_" + dp.Name, dp.Type, FieldAttributes.Private);
                PropertyBuilder pb = tb.DefineProperty(dp.Name, PropertyAttributes.HasDefault, dp.Type, null);
                // SpecialName and HideBySig give the accessors the same shape as compiler-written
                // property accessors.
                const MethodAttributes accessor = MethodAttributes.Public | MethodAttributes.SpecialName | MethodAttributes.HideBySig;

                MethodBuilder getter = tb.DefineMethod("get_" + dp.Name, accessor, dp.Type, Type.EmptyTypes);
                ILGenerator getIl = getter.GetILGenerator();
                // The getter loads this, reads the backing field and returns it.
                getIl.Emit(OpCodes.Ldarg_0);
                getIl.Emit(OpCodes.Ldfld, fb);
                getIl.Emit(OpCodes.Ret);

                MethodBuilder setter = tb.DefineMethod("set_" + dp.Name, accessor, null, new Type[] { dp.Type });
                ILGenerator setIl = setter.GetILGenerator();
                // The setter loads this and the value argument, then stores the value into the
                // backing field.
                setIl.Emit(OpCodes.Ldarg_0);
                setIl.Emit(OpCodes.Ldarg_1);
                setIl.Emit(OpCodes.Stfld, fb);
                setIl.Emit(OpCodes.Ret);

                pb.SetGetMethod(getter);
                pb.SetSetMethod(setter);
            }
            // CreateType completes the type; its builder cannot take more members after this.
            return tb.CreateType();
        }
    }
}

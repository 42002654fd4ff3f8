/*
 * Fills a type's delegate fields at runtime, pointing each field at a method whose metadata token
 * is derived from the field's own token.
 */
using System;
using System.Reflection;

namespace RuntimeSupport
{
    internal class DelegateFieldBinder
    {
        internal static void BindDelegateFields(int typemdt)
        {
            // The argument is offset by 33554432, so 5 resolves token 33554437 in this assembly's
            // manifest module.
            Type type = DelegateFieldBinder.manifestModule.ResolveType(33554432 + typemdt);
            FieldInfo[] fields = type.GetFields();
            for (int i = 0; i < fields.Length; i++)
            {
                FieldInfo fieldInfo = fields[i];
                MethodInfo methodInfo = (MethodInfo)DelegateFieldBinder.manifestModule.ResolveMethod(fieldInfo.MetadataToken + 100663296);
                // The null target requires static fields, and the resolved type is also the
                // delegate type created.
                fieldInfo.SetValue(null, Delegate.CreateDelegate(type, methodInfo));
            }
        }

        internal static Module manifestModule = typeof(DelegateFieldBinder).Assembly.ManifestModule;

        internal delegate void ObjectHandler(object o);
    }
}

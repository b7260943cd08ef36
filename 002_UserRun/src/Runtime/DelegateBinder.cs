/*
 * Fills the static delegate fields of a type at run time, resolving both the type and the target
 * methods from metadata tokens.
 */
namespace UserRun.Runtime
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    internal class DelegateBinder
    {
        internal static Module ManifestModule;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BindDelegates(int typeToken)
        {
            // 0x2000000 is the TypeDef table prefix, so typeToken is a row number; for example, 5
            // resolves token 0x02000005.
            Type type = ManifestModule.ResolveType(0x2000000 + typeToken);
            foreach (FieldInfo info in type.GetFields())
            {
                // A field token (table 0x04) plus 0x6000000 gives a 0x0A MemberRef token with the
                // same row number, so each field is bound to the member reference in the matching
                // row.
                MethodInfo method = (MethodInfo) ManifestModule.ResolveMethod(info.MetadataToken + 0x6000000);
                // The resolved type serves as the delegate type, and passing null to SetValue
                // requires every public field it declares to be static.
                info.SetValue(null, (MulticastDelegate) Delegate.CreateDelegate(type, method));
            }
        }

        static DelegateBinder()
        {
            ManifestModule = typeof(DelegateBinder).Assembly.ManifestModule;
        }

        internal delegate void ObjectCallback(object o);
    }
}

// Stand-in for the maker's DisposeTool library (not in this tree): only what ContAna calls.
using System;
using System.Reflection;

namespace Brasanor.Selrazo.Tims.DisposeTool
{
    /// <summary>
    /// Base of objects that own disposables: Dispose disposes every field marked [Using], once.
    /// </summary>
    [Serializable]
    public class DisposableType : IDisposable
    {
        [NonSerialized]
        private bool mbDisposed;

        /// <summary>Disposes the objects in the fields marked [Using] of this object's classes.</summary>
        public void Dispose()
        {
            if (mbDisposed)
            {
                return;
            }
            mbDisposed = true;
            for (Type oType = GetType(); oType != typeof(DisposableType); oType = oType.BaseType)
            {
                foreach (FieldInfo oField in oType.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (oField.IsDefined(typeof(UsingAttribute), false))
                    {
                        (oField.GetValue(this) as IDisposable)?.Dispose();
                    }
                }
            }
            GC.SuppressFinalize(this);
        }
    }
}

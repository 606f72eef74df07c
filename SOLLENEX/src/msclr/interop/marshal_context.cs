/*
 * Keeps objects in _clean_up_list until the context is disposed. Dispose then walks the list in
 * insertion order and disposes each entry that implements IDisposable. It also suppresses
 * finalization for the context itself.
 */
using System;
using System.Collections.Generic;

namespace msclr.interop
{
    internal class marshal_context : IDisposable
    {
        internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

        public marshal_context()
        {
        }

        private void CleanUp()
        {
            LinkedList<object>.Enumerator cursor = _clean_up_list.GetEnumerator();
            IDisposable disposer;

            while (cursor.MoveNext())
            {
                // Entries that do not implement IDisposable are skipped silently.
                if ((disposer = cursor.Current as IDisposable) != null)
                {
                    disposer.Dispose();
                }
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                CleanUp();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

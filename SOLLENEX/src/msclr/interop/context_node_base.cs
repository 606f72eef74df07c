/*
 * Base type whose static _Needs_Context flag starts true and is publicly writable.
 */
namespace msclr.interop
{
    internal class context_node_base
    {
        public context_node_base()
        {
        }

        public static bool _Needs_Context = true;
    }
}

/*
 * Wraps the four-string print-x callback's function pointer for Mtc_CliCbSetPrintX; a null wrapper
 * maps to a zero pointer, which unregisters it.
 */
namespace Zenvato.Mtc {
using System.Runtime.InteropServices;

public class SWIGTYPE_p_f_p_char_p_char_p_char_p_char__int {
  private HandleRef swigCPtr;

  public SWIGTYPE_p_f_p_char_p_char_p_char_p_char__int(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_char_p_char_p_char_p_char__int obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
}

}

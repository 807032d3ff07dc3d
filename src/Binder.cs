/*
 * Static forwarding wrappers that pass calls from C# game code to native functions linked into the
 * iOS app binary. Each public method checks the runtime platform and calls its matching extern
 * only on the iPhone player; on every other platform, the editor included, the call does nothing
 * and returns. No state is shared between calls, and the code itself needs no call order.
 */
using UnityEngine;
using System.Runtime.InteropServices;

/// <summary>
/// All members are static, so callers use Binder.Method(...) directly. The MonoBehaviour base is
/// not used by any code in this class.
/// </summary>
public class Binder : MonoBehaviour {
    /// <summary>
    /// "__Internal" makes Unity resolve the symbol from code statically linked into the iOS build
    /// rather than from a separate library. So the native side must define a function with exactly
    /// this name and signature.
    /// </summary>
    [DllImport("__Internal")]
    private static extern void _facebook(string appSignature);

    [DllImport("__Internal")]
    private static extern void _chartboost(string appSignature);

    [DllImport("__Internal")]
    private static extern void _leadbolt(string appSignature);

    /// <summary>
    /// The native side receives this value as a string, even though the public postAch wrapper
    /// takes an int.
    /// </summary>
    [DllImport("__Internal")]
    private static extern void _postAch(string rb);

    [DllImport("__Internal")]
	private static extern void _postScore(string sc);

    [DllImport("__Internal")]
    private static extern void _leadboltexit(string appSignature);
	
	[DllImport("__Internal")]
    private static extern void _MoreApps(string appSignature);
	
	
	[DllImport("__Internal")]
    private static extern void _AppSDugmeGuest(string appSignature);
	
	[DllImport("__Internal")]
    private static extern void _KlikSkloniReklame(string appSignature);
	
	[DllImport("__Internal")]
    private static extern void _ObustaviReklame(string appSignature);
	
	[DllImport("__Internal")]
    private static extern void _RestorePurchase(string appSignature);
	
	[DllImport("__Internal")]
    private static extern void _KlikNaContinue(string appSignature);
	
	[DllImport("__Internal")]
    private static extern void _StartTutorijala(string appSignature);
	
	[DllImport("__Internal")]
    private static extern void _StartGameplaya(string appSignature);
	
	/// <summary>
	/// This extern and _AppSalarEvent take an int, so the number is passed to native code as-is,
	/// with no string conversion.
	/// </summary>
	[DllImport("__Internal")]
    private static extern void _AppSPosaljiAchievement(int i);
	
	[DllImport("__Internal")]
    private static extern void _AppSalarEvent(int i);
	
	[DllImport("__Internal")]
    private static extern void _PodigniDijalog(string appSignature);
	
	[DllImport("__Internal")]
    private static extern void _IzlogujSeSaFacea(string appSignature);
	
		
	[DllImport("__Internal")]
    private static extern void _FlurrySingle(string appSignature);


	/// <summary>
	/// Every wrapper below uses the same guard. Without it, calling an "__Internal" extern where
	/// the symbol is not linked, such as in the editor, fails at run time.
	/// </summary>
	public static void IzlogujSeSaFacea(string appSignature) {
        if(Application.platform == RuntimePlatform.IPhonePlayer)
            _IzlogujSeSaFacea(appSignature);
    }
	
	public static void FlurrySingle(string appSignature) {
        if(Application.platform == RuntimePlatform.IPhonePlayer)
            _FlurrySingle(appSignature);
    }
	
	public static void PodigniDijalog(string appSignature) {
        if(Application.platform == RuntimePlatform.IPhonePlayer)
            _PodigniDijalog(appSignature);
    }

	/// <summary>
	/// Forwards the int unchanged, for example AppSalarEvent(3) passes 3 to native code.
	/// </summary>
	public static void AppSalarEvent(int i) {
        if(Application.platform == RuntimePlatform.IPhonePlayer)
            _AppSalarEvent(i);
    }	


	public static void AppSPosaljiAchievement(int i) {
        if(Application.platform == RuntimePlatform.IPhonePlayer)
            _AppSPosaljiAchievement(i);
    }	
	
	public static void StartGameplaya(string appSignature) {
        if(Application.platform == RuntimePlatform.IPhonePlayer)
            _StartGameplaya(appSignature);
    }	
		
	public static void StartTutorijala(string appSignature) {
        if(Application.platform == RuntimePlatform.IPhonePlayer)
            _StartTutorijala(appSignature);
    }
	
	public static void KlikNaContinue(string appSignature) {
        if(Application.platform == RuntimePlatform.IPhonePlayer)
            _KlikNaContinue(appSignature);
    }
	
	public static void RestorePurchase(string appSignature) {
        if(Application.platform == RuntimePlatform.IPhonePlayer)
            _RestorePurchase(appSignature);
    }
	
	public static void ObustaviReklame(string appSignature) {
        if(Application.platform == RuntimePlatform.IPhonePlayer)
            _ObustaviReklame(appSignature);
    }	
	
	public static void KlikSkloniReklame(string appSignature) {
        if(Application.platform == RuntimePlatform.IPhonePlayer)
            _KlikSkloniReklame(appSignature);
    }	
	
	public static void AppSDugmeGuest(string appSignature) {
        if(Application.platform == RuntimePlatform.IPhonePlayer)
            _AppSDugmeGuest(appSignature);
    }	
	
    public static void facebook(string appSignature) {
        if(Application.platform == RuntimePlatform.IPhonePlayer)
            _facebook(appSignature);
    }

    public static void chartboost(string appSignature) {
        if(Application.platform == RuntimePlatform.IPhonePlayer)
            _chartboost(appSignature);
    }

    public static void leadbolt(string appSignature) {
        if(Application.platform == RuntimePlatform.IPhonePlayer)
            _leadbolt(appSignature);
    }

    /// <summary>
    /// Converts the int with ToString before crossing to native code. For example, postAch(12)
    /// sends the string "12" to _postAch.
    /// </summary>
    public static void postAch(int rb) {
        if(Application.platform == RuntimePlatform.IPhonePlayer)
            _postAch(rb.ToString());
    }

    /// <summary>
    /// Unlike postAch, the score is already a string here, so callers do any formatting before this
    /// call.
    /// </summary>
    public static void postScore(string sc) {
        if(Application.platform == RuntimePlatform.IPhonePlayer)
            _postScore(sc);
    }

    public static void leadboltexit(string appSignature) {
        if(Application.platform == RuntimePlatform.IPhonePlayer)
            _leadboltexit(appSignature);
    }

    /// <summary>
    /// Same guard-and-forward pattern as the others: off iOS, the argument is ignored.
    /// </summary>
    public static void MoreApps(string appSignature) {
        if(Application.platform == RuntimePlatform.IPhonePlayer)
            _MoreApps(appSignature);
    }	
}

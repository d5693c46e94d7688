// The library's start. In the native module these static initialisers ran when the module was
// loaded, and the handlers registered with _atexit_m ran at exit; here the module initialiser
// runs them once when the assembly loads, and the process exit runs the registered handlers.
using System;
using System.Runtime.CompilerServices;

namespace System.Runtime.CompilerServices
{
	[AttributeUsage(AttributeTargets.Method)]
	internal sealed class ModuleInitializerAttribute : Attribute { }
}

internal static partial class Module1
{
	[ModuleInitializer]
	internal static void RunStaticInitializers()
	{
		InitializePosixCategory(); InitializeErrnoCategory(); InitializeNativeCategory();
		InitializePosixCategory2(); InitializeErrnoCategory2(); InitializeNativeCategory2();
		InitializePosixCategory3(); InitializeErrnoCategory3(); InitializeNativeCategory3();
		acli(); aclj(); aclk(); acmz(); acna(); acnb(); acoo(); acop(); acoq();
		adjo(); adjp(); adjq(); adpj(); adpk(); adpl(); adqm(); adqn(); adqo();
		advj(); advk(); advl(); adzj(); adzk(); adzl(); aeaj(); aeak(); aeal(); aefk(); aefl(); aefm();
		InitializeGmt(); InitializeGnd(); InitializeGmx(); InitializeGnk(); InitializeGnt(); InitializeGno();
		InitializeGlobalGom(); InitializeGlobalGpz(); InitializeGlobalGpf();
		InitLocaleIdA(); InitLocaleIdB(); InitLocaleIdC(); InitLocaleIdD(); InitLocaleIdE(); InitLocaleIdF();
		InitErrorCategoryA(); InitErrorCategoryB(); InitErrorCategoryC();
		InitializeHgf(); InitializeHhk(); InitializeHgv(); InitializeHii(); InitializeHjm(); InitializeHja();
		InitializeDefaultProductsValue(); InitializeDefaultMapsValue(); InitializeDefaultHandle();
		zgr(); zgs(); zgt(); abya(); abyb(); abyc();
		afke(); afkf(); afkg(); afkz(); afla(); aflb();
		InitializeHxs(); InitializeHyb(); InitializeHxw();
		aljt(); alju(); aljv();
		DrariVio.Librarian.Module1.InitFty(); DrariVio.Librarian.Module1.InitFug(); DrariVio.Librarian.Module1.InitFub();
		InitializeEqt(); InitializeErj(); InitializeEre();
		afto(); DrariVio.Librarian.Module1.xbk(); DrariVio.Librarian.Module1.RegisterAtExit(); RegisterInstanceHolderCleanup();
		RegisterInterfaceCleanup(); RegisterFxProcCleanup(); RegisterGrafSpaceCleanup(); RegisterDynaModCleanup();
		RegisterExitHandler();
		AppDomain.CurrentDomain.ProcessExit += (sender, e) => RunAtExitHandlers();
	}
}

// Static fields set by the category initializers of the librarian's program files.
internal partial class Module1
{
	/// <summary>
	/// Each of these category pointers stays null until its initializer runs, because C#
	/// zero-initializes static fields, so code that reads one before then gets a null category.
	/// </summary>
	internal static unsafe boost.system.error_category* gmt;
	internal static unsafe boost.system.error_category* gmx;
	internal static unsafe boost.system.error_category* gnd;
	internal static unsafe boost.system.error_category* gnk;
	internal static unsafe boost.system.error_category* gno;
	internal static unsafe boost.system.error_category* gnt;
	internal static unsafe boost.system.error_category* gzg;
	internal static unsafe boost.system.error_category* gzj;
	internal static unsafe boost.system.error_category* gzn;
	internal static unsafe boost.system.error_category* gzt;
	internal static unsafe boost.system.error_category* haf;
	internal static unsafe boost.system.error_category* hax;
	internal static unsafe boost.system.error_category* hch;
	internal static unsafe boost.system.error_category* hcq;
	internal static unsafe boost.system.error_category* hdu;
	internal static unsafe boost.system.error_category* hgf;
	internal static unsafe boost.system.error_category* hgv;
	internal static unsafe boost.system.error_category* hhk;
	internal static unsafe boost.system.error_category* hii;
	internal static unsafe boost.system.error_category* hja;
	internal static unsafe boost.system.error_category* hjm;
	internal static unsafe boost.system.error_category* ial;
	internal static unsafe boost.system.error_category* iar;
	internal static unsafe boost.system.error_category* iav;
}

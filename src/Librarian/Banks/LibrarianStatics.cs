// Statics read or written by the librarian bank, store and import code.
internal unsafe partial class Module1
{
    /// <summary>
    /// These statics are unmanaged pointers, so each starts out null and keeps whatever is stored
    /// in it for the life of the process. Every method of the partial class Module1 shares them.
    /// Nothing in this file sets them or frees what they point to.
    /// </summary>
    internal static boost.system.error_category* defaultHandle;
    internal static boost.system.error_category* defaultMapsValue;
    internal static boost.system.error_category* defaultProductsValue;
    internal static boost.system.error_category* eqt;
    internal static boost.system.error_category* ere;
    internal static boost.system.error_category* erj;
    internal static boost.system.error_category* fgq;
    internal static boost.system.error_category* fhc;
    internal static boost.system.error_category* fho;
    internal static boost.system.error_category* gab;
    internal static boost.system.error_category* gai;
    internal static boost.system.error_category* gar;
    internal static boost.system.error_category* gbh;
    internal static boost.system.error_category* gbm;
    internal static boost.system.error_category* gbq;
    internal static boost.system.error_category* gch;
    internal static boost.system.error_category* gdc;
    internal static boost.system.error_category* gdn;
    internal static boost.system.error_category* gee;
    internal static boost.system.error_category* ger;
    internal static boost.system.error_category* gey;
    internal static boost.system.error_category* gfy;
    internal static boost.system.error_category* ggb;
    internal static boost.system.error_category* ggf;
    internal static boost.system.error_category* ghz;
    internal static boost.system.error_category* gji;
    internal static boost.system.error_category* gkd;
    internal static boost.system.error_category* gll;
    internal static boost.system.error_category* glz;
    internal static boost.system.error_category* gmh;
    /// <summary>
    /// erw is an untyped pointer and hzj a plain int. Like the error_category pointers above, both
    /// start at zero until some code assigns them.
    /// </summary>
    internal static void* erw;
    internal static int hzj;
}

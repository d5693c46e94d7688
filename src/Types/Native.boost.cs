// Native types of the first commit that no file declared: opaque structs sized from the
// offsets the code reads, named fields only where the code reads them by name.
using System.Runtime.InteropServices;

namespace boost
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct abi
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct abj
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ael
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aem
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 20)]
	public partial struct aen
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aeo
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aeu
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aev
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aks
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct akt
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct alm
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct als
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 44)]
	public partial struct alu
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	public partial struct alv
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct alw
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct alx
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ams
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ani
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aos
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct app
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct aqd
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aqe
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aqp
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	public partial struct awq
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ayx
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 44)]
	public partial struct aza
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	public partial struct azb
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bah
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bdn
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bdu
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct dos_wildcard
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct dos_wildcard_implementation
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct dos_wildcard_wide
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct hx
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct hy
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct hz
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ia
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct jd
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct je
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct jh
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct jk
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct jl
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct jm
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct jn
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct jo
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct jp
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct jr
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct js
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ks
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct lv
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct noncopyable_
	{
		[StructLayout(LayoutKind.Sequential, Size = 1)]
		public partial struct noncopyable
		{
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct regex_error
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct scoped_static_mutex_lock
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct static_mutex
	{
	}
}

namespace boost.algorithm
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct is_equal
	{
	}
}

namespace boost.algorithm.detail
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct is_classifiedF
	{
	}
}

namespace boost.detail
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ade
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct asu
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct asy
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct awt
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bdw
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bew
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bex
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct oa
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct sp_any_pointer
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct sp_counted_base
	{
	}
}

namespace boost.filesystem
{
	/// <summary>
	/// Members carry no explicit values, so fail_if_exists is 0 and overwrite_if_exists is 1 by
	/// position; inserting or reordering a member changes the integers that any caller stores or
	/// passes.
	/// </summary>
	public enum copy_option
	{
		/// <summary>
		/// Being 0, this is what default(copy_option) and any field of this type that was never
		/// assigned hold.
		/// </summary>
		fail_if_exists,
		/// <summary>
		/// Value 1 is the only non-zero member; casting any other integer to copy_option does not
		/// throw but yields a value that matches no member.
		/// </summary>
		overwrite_if_exists,
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct directory_entry
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct directory_iterator
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct file_status
	{
	}
	/// <summary>
	/// Values count up from 0 in declaration order, so regular_file is 2 and directory_file is 3;
	/// code that converts integers to or from this type relies on that order, and adding a member
	/// anywhere but the end renumbers every member after it.
	/// </summary>
	public enum file_type
	{
		/// <summary>
		/// Being zero, this is what a default-initialised file_type reads as, rather than
		/// file_not_found or a real file kind.
		/// </summary>
		status_error,
		file_not_found,
		regular_file,
		directory_file,
		symlink_file,
		block_file,
		character_file,
		fifo_file,
		socket_file,
		/// <summary>
		/// Value 9, counted from status_error at 0.
		/// </summary>
		reparse_file,
		/// <summary>
		/// Last member, value 10; an integer above 10 cast to file_type passes unchecked and
		/// matches no member.
		/// </summary>
		type_unknown,
	}
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	public partial struct path
	{
		[StructLayout(LayoutKind.Sequential, Size = 32)]
		public partial struct iterator
		{
		}
	}
	/// <summary>
	/// Explicit values form bit fields: each three-bit group holds execute 1, write 2 and read 4,
	/// with group shifted left by 3 and owner by 6, matching octal permission digits. Combine with
	/// | and test with &amp;; for example owner_read | group_read | others_read is 256 + 32 + 4 =
	/// 292, octal 0444. Bits 12 and up, used by add_perms, remove_perms and symlink_perms, lie
	/// outside perms_mask.
	/// </summary>
	public enum perms
	{
		no_perms = 0,
		others_exe = 1,
		others_write = 2,
		others_read = 4,
		/// <summary>
		/// 7 is others_exe | others_write | others_read, that is 1 + 2 + 4.
		/// </summary>
		others_all = 7,
		group_exe = 8,
		group_write = 16,
		group_read = 32,
		/// <summary>
		/// 56 is 7 shifted left by 3: 8 + 16 + 32.
		/// </summary>
		group_all = 56,
		owner_exe = 64,
		owner_write = 128,
		owner_read = 256,
		/// <summary>
		/// 448 is 7 shifted left by 6: 64 + 128 + 256, octal 0700.
		/// </summary>
		owner_all = 448,
		/// <summary>
		/// 511 is owner_all + group_all + others_all, that is 448 + 56 + 7, octal 0777.
		/// </summary>
		all_all = 511,
		/// <summary>
		/// The three special bits 512, 1024 and 2048 sit just above all_all and are not included in
		/// it.
		/// </summary>
		sticky_bit = 512,
		set_gid_on_exe = 1024,
		set_uid_on_exe = 2048,
		/// <summary>
		/// 4095 is all_all plus the three special bits, 511 + 512 + 1024 + 2048; masking a value
		/// with it drops add_perms, remove_perms and symlink_perms and keeps every permission bit.
		/// </summary>
		perms_mask = 4095,
		/// <summary>
		/// 4096 is the first bit above perms_mask, so value &amp; perms_mask clears it while
		/// leaving the permission bits as they were.
		/// </summary>
		add_perms = 4096,
		remove_perms = 8192,
		symlink_perms = 16384,
		/// <summary>
		/// 65535 has every bit from 0 to 15 set, including add_perms, remove_perms and
		/// symlink_perms, so value &amp; perms_not_known is non-zero for any value with a bit below
		/// 16; test for it with == rather than with a mask.
		/// </summary>
		perms_not_known = 65535,
	}
}

namespace boost.filesystem.detail
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct dir_itr_imp
	{
	}
}

namespace boost.mpl
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ii
	{
	}
}

namespace boost.re_detail
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct alq
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 52)]
	public partial struct amv
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct amz
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ana
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1028)]
	public partial struct aoh
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 52)]
	public partial struct azp
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct azu
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bai
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bgk
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bgl
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bgm
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bgn
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bgo
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bgq
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bgr
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bgs
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bgt
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bgu
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bgw
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bjy
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct blc
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bth
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct named_subexpressions
	{
		[StructLayout(LayoutKind.Sequential, Size = 8)]
		public partial struct name
		{
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct raw_storage
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct re_syntax_base
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct save_state_init
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct saved_extra_block
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct saved_state
	{
	}
}

namespace boost.regex_constants
{
	/// <summary>
	/// The only member has no explicit value, so match_default is 0, the same value that
	/// default(_match_flags) holds.
	/// </summary>
	public enum _match_flags
	{
		match_default,
	}
}

namespace boost.system
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct error_category
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct error_code
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct error_condition
	{
	}
}

namespace boost.system.detail
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct local_free_on_destruction
	{
	}
}

namespace boost.system.errc
{
	/// <summary>
	/// No member is declared, so a value of this type arises only by casting an integer, which C#
	/// allows for any int without a check; default(errc_t) is 0.
	/// </summary>
	public enum errc_t
	{
	}
}

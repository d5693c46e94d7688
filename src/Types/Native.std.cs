// Native types of the first commit that no file declared: opaque structs sized from the
// offsets the code reads, named fields only where the code reads them by name.
using System.Runtime.InteropServices;

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct AttributeIterator
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct AttributeVector
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct BankPointerAllocator
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct BankPointerAllocatorWrapper
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct BankPointerVector
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct MapPointerAllocator
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct MapPointerAllocatorWrapper
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct MapPointerConstIterator
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct MapPointerIterator
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct MapPointerVector
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct MapPointerVectorBase
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct MapPointerVectorValue
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct NameString
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ProductPointerAllocator
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ProductPointerAllocatorWrapper
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ProductPointerConstIterator
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ProductPointerIterator
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ProductPointerVector
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ProductPointerVectorBase
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ProductPointerVectorValue
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ValueString
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct _Container_base0
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct _Iterator_base0
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct _Iterator_base12
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct _Nil
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct _Nonscalar_ptr_iterator_tag
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct _Scalar_ptr_iterator_tag
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aak
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aam
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aap
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aar
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	public partial struct abe
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct abk
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct abl
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct abm
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct abn
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct abo
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	public partial struct abq
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	public partial struct abr
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct abt
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct abu
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct abv
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aby
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct abz
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aca
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct acd
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ace
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct acf
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aci
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct acj
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ack
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct acn
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct aco
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct acp
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct acq
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct adn
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aef
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aeg
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aeh
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct aeq
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aer
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aes
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aet
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aew
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aex
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aey
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct aez
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct afa
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct afb
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct afc
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aff
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct afg
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct afh
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct afk
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct afn
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct afs
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct afx
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct agv
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct agw
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aht
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ahu
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ail
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 100)]
	public partial struct aim
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ain
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aio
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aiq
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aiu
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aiw
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aiz
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ajb
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aje
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ajg
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ajj
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ajl
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ajo
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ajq
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct akr
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ald
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct alp
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct alr
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct alt
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aly
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct alz
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct ama
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct ame
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct amf
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct amj
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct amk
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aml
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct amo
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct anb
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ane
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct apq
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct aps
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct apt
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct apu
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct apv
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aqa
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct aqc
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aqf
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aqk
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aql
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aqm
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aqr
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct arf
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct arg
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct arh
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct arj
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ark
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct arl
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct arm
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct arn
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aro
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ars
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct art
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aru
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct arx
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct ary
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ati
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct atj
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct atm
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct atp
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct atr
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct atu
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct atw
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct auh
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct aui
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	public partial struct auj
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct auk
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aul
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct aum
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct aun
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct auo
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct aup
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct aux
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct auy
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct auz
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct ava
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct avc
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct avf
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct awg
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct awh
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct awi
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct awl
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct ayn
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ayu
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct azc
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct azf
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct azh
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct azv
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct azx
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct bdv
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct bdz
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct bec
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bed
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bee
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bef
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct beg
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct beh
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct bel
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	public partial struct bey
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bez
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bfa
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bfc
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bfd
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bga
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bgc
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bgh
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct bgx
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bgy
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bgz
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bhc
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bhd
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bhf
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bhh
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct bhk
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bhl
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct bho
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bhp
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bhs
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct bht
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bhu
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 20)]
	public partial struct bhv
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bhw
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bhx
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bhy
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bhz
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bid
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bidirectional_iterator_tag
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bie
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct big
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bij
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bit
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bix
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bjf
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bjt
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bjz
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bkb
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bld
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ble
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bll
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct blo
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct blx
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bly
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	public partial struct bm
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bmb
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bmc
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bn
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bnt
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bnu
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bnv
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bnw
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bnx
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bny
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bob
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct boh
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct boi
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct bou
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bov
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bow
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct boy
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct boz
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct bpc
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bpd
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct brp
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct brq
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct brr
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct brv
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bti
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct buk
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bup
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct but
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bux
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bvp
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bws
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bwt
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bww
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bwx
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bwy
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bwz
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bxa
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bxb
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bxc
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bxd
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bxe
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bxf
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bxg
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bxh
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bxi
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bxj
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bxk
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bxl
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bxm
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bxn
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bxo
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bxp
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bxq
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bxr
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bxs
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bxt
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bxu
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bxv
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bxw
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct bxx
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bxy
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct bxz
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bya
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct byb
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct byc
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct byd
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bye
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct byf
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct byg
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct byh
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct byi
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct byj
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct byk
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct byl
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct bym
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct byn
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct byo
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct byp
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct byq
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct byr
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct byu
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct byw
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct byx
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct byz
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct cac
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct cad
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct cae
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct caf
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	public partial struct cag
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	public partial struct cah
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct cai
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct caj
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cak
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cal
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct can
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cao
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cap
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct caq
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct car
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cas
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cau
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct cav
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct caw
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cax
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cay
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct caz
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 20)]
	public partial struct cbb
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cbc
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cbd
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct cbe
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 20)]
	public partial struct cbg
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cbh
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct cbi
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct cbj
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct cbk
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct cbl
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct cbm
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cbn
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct cbp
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct cbq
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct cbr
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct cbs
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cbu
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 108)]
	public partial struct cbw
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct cdh
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct cdi
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct cdu
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct cdv
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct cdw
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct cdx
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct cea
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct cgv
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct cgw
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct chp
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct chq
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct chr
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct chs
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cht
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct chu
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct chv
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct chw
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct chx
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct chy
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct chz
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct cia
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct cid
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct cie
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct cif
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct cii
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct cij
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct cik
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct cio
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct cj
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	public partial struct cl
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct clz
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct cm
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct cma
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct cmb
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct cmc
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct cmd
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct cme
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct cmi
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct cw
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	public partial struct cx
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct dp
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct dq
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ed
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	public partial struct ee
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ef
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	public partial struct ei
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct el
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	public partial struct em
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct en
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	public partial struct eq
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct er
	{
	}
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
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct es
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct exception
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct exception_ptr
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct gx
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ij
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ik
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct il
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct im
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct invalid_argument
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ios_base
	{
		[StructLayout(LayoutKind.Sequential, Size = 1)]
		public partial struct failure
		{
		}
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ip
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	public partial struct ix
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	public partial struct iy
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	public partial struct iz
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	public partial struct ja
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 116)]
	public partial struct jb
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ku
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct kv
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct lc
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	public partial struct ld
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct le
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	public partial struct lf
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct lg
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct lh
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct li
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct lj
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 84)]
	public partial struct lm
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct locale
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct logic_error
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct ls
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct lt
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct lw
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ly
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct mb
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct mc
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct mg
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct mj
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct mu
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct mv
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct nl
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct nt
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct nu
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct nv
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct nw
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct nx
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct ob
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct oc
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct of
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct og
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct oj
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ok
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct oo
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct op
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct ot
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ou
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct out_of_range
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct overflow_error
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ox
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct oy
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct oz
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct pa
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct pb
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct random_access_iterator_tag
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct runtime_error
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct sy
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct system_error
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct tg
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct th
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct tj
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct uk
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct ul
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct um
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct un
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct up
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct uq
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct ur
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public partial struct uw
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct xn
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct xp
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 64)]
	public partial struct xv
	{
	}
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public partial struct zd
	{
	}
}

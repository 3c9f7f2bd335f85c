/*
 * Supplies the low-level pieces that the container and tree code in Module1 relies on: typed
 * allocate and free pairs, allocators that hold no state, iterator construction, stepping and
 * comparison, value construct and destroy hooks, and a set of import-strategy callbacks with fixed
 * results. Memory comes from an ac-prefixed routine chosen per element type and goes back through
 * delete, so each Allocate result must be released by the Deallocate overload for the same element
 * type. The tree iterators move between nodes with TreeMin, TreeMax and LeftOf, and a byte read
 * through aciy on each node decides when a walk stops. Many helpers return their argument
 * unchanged or a fixed default; the default-valued ones matter only through their types when an
 * overload is picked.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Returns the block to the heap with delete; neither the allocator p nor the element count is
	/// read, since delete needs only the address.
	/// </summary>
	internal static unsafe void Deallocate(std.ur* p, DdCPropertyValueList*** _Ptr, ulong __unnamed001)
	{
		delete((void*)_Ptr);
	}

	internal static unsafe void Deallocate(std.tx* p, DdCDomNode** _Ptr, ulong __unnamed001)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Asks acpi for _Count elements, passing 0 as the second argument, and casts the block to the
	/// element pointer type; the caller owns it until it goes back through the Deallocate overload
	/// taking std.tx.
	/// </summary>
	internal static unsafe DdCDomNode** Allocate(std.tx* p, ulong _Count)
	{
		DdCDomNode** result = (DdCDomNode**)acpi(_Count, 0);
		return result;
	}

	internal static unsafe void Deallocate(std.us* p, DdCDomNode*** _Ptr, ulong __unnamed001)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Allocators of this kind carry no state, so constructing or converting one only returns the
	/// storage p; a source s, where given, is never read.
	/// </summary>
	internal static unsafe std.un* ConstructAllocator(std.un* p)
	{
		return p;
	}

	[SpecialName]
	internal static unsafe std.un* ConstructAllocator(std.un* p, std.un* s)
	{
		return p;
	}

	internal static unsafe void Deallocate(std.un* p, uint* _Ptr, ulong __unnamed001)
	{
		delete((void*)_Ptr);
	}

	internal static unsafe uint* Allocate(std.un* p, ulong _Count)
	{
		uint* result = (uint*)acpn(_Count, 0);
		return result;
	}

	internal static unsafe void Deallocate(std.ut* p, uint** _Ptr, ulong __unnamed001)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Writes the result into the caller's slot s by passing acet the node pointer read at the
	/// address acgp returns for p, plus p viewed as std.uf; s is returned so the call can be
	/// chained.
	/// </summary>
	internal static unsafe std.ts* Begin(std.tr* p, std.ts* s)
	{
		acet(s, *(std.ue._Node**)acgp(p), (std.uf*)p);
		std.ts* result = s;
		return result;
	}

	/// <summary>
	/// The link that TreeMin and Decrement follow sits at offset zero of a node, so the node
	/// address itself is the address of that link.
	/// </summary>
	internal static unsafe std.ue._Node** LeftOf(std.ue._Node* _Pnode)
	{
		std.ue._Node** result = (std.ue._Node**)_Pnode;
		return result;
	}

	[SpecialName]
	internal static unsafe std.ud* ConstructAllocator(std.ud* p, std.ud* s)
	{
		return p;
	}

	internal static unsafe void Deallocate(std.uu* p, std.ue._Node* _Ptr, ulong __unnamed001)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Reuses the std.ug overload on the same memory, so both iterator types must share a layout
	/// that starts with the node pointer.
	/// </summary>
	internal static unsafe std.tf* ConstructIterator(std.tf* p, std.ue._Node* _Pnode, std.uf* _Plist)
	{
		ConstructIterator((std.ug*)p, _Pnode, _Plist);
		return p;
	}

	/// <summary>
	/// Reads the node pointer kept at the start of the iterator and lets acjc map that node to the
	/// value it holds.
	/// </summary>
	internal static unsafe std.tt* Dereference(std.tf* p)
	{
		std.tt* result = acjc(*(std.ue._Node**)p);
		return result;
	}

	/// <summary>
	/// Yields an iterator that refers to no node by zeroing its first eight bytes, the slot holding
	/// the node pointer.
	/// </summary>
	internal static unsafe std.ug* ConstructIterator(std.ug* p)
	{
		*(long*)p = 0L;
		return p;
	}

	/// <summary>
	/// Advances by replacing the stored 64-bit value with the one read at the address absy returns
	/// for it, so each step follows one link.
	/// </summary>
	internal static unsafe std.st* Increment(std.st* p)
	{
		*(long*)p = *(long*)absy(*(long*)p);
		std.st* result = p;
		return result;
	}

	internal static unsafe void Deallocate(std.uv* p, std.ui._Node* _Ptr, ulong __unnamed001)
	{
		delete((void*)_Ptr);
	}

	internal static unsafe std.ui._Node* Allocate(std.uv* p, ulong _Count)
	{
		std.ui._Node* result = (std.ui._Node*)acpr(_Count, 0);
		return result;
	}

	internal static unsafe std.tg* ConstructIterator(std.tg* p, std.ui._Node* _Pnode, std.uh* _Plist)
	{
		ConstructIterator((std.uw*)p, _Pnode, _Plist);
		return p;
	}

	/// <summary>
	/// Steps one link forward: the node pointer at the start of the iterator is replaced by the
	/// pointer stored at the address achi returns for that node.
	/// </summary>
	internal static unsafe std.tg* Increment(std.tg* p)
	{
		*(std.ui._Node**)p = *(std.ui._Node**)achi(*(std.ui._Node**)p);
		std.tg* result = p;
		return result;
	}

	internal static unsafe std.ui._Node* GetNode(std.uw* p)
	{
		std.ui._Node* result = *(std.ui._Node**)p;
		return result;
	}

	/// <summary>
	/// Each Dereference overload views its iterator as the related base iterator type and lets that
	/// type's helper return the element address.
	/// </summary>
	internal static unsafe DdCPropertyValueList** Dereference(std.uk* p)
	{
		DdCPropertyValueList** result = ackx((std.up*)p);
		return result;
	}

	internal static unsafe DdCDomNode** Dereference(std.ul* p)
	{
		DdCDomNode** result = ackz((std.um*)p);
		return result;
	}

	internal static unsafe uint* Dereference(std.uo* p)
	{
		uint* result = aclb((std.uq*)p);
		return result;
	}

	/// <summary>
	/// Copy construction hands the new and the source iterator, both reinterpreted, to ackc and
	/// returns the new one.
	/// </summary>
	[SpecialName]
	internal static unsafe std.uk* ConstructIterator(std.uk* p, std.uk* s)
	{
		ackc((std.up*)p, (std.up*)s);
		return p;
	}

	[SpecialName]
	internal static unsafe std.ul* ConstructIterator(std.ul* p, std.ul* s)
	{
		acho((std.um*)p, (std.um*)s);
		return p;
	}

	[SpecialName]
	internal static unsafe std.uo* ConstructIterator(std.uo* p, std.uo* s)
	{
		ackd((std.uq*)p, (std.uq*)s);
		return p;
	}

	internal static unsafe DdCPropertyValueList*** Allocate(std.ur* p, ulong _Count)
	{
		DdCPropertyValueList*** result = (DdCPropertyValueList***)acps(_Count, 0);
		return result;
	}

	internal static unsafe DdCDomNode*** Allocate(std.us* p, ulong _Count)
	{
		DdCDomNode*** result = (DdCDomNode***)acpt(_Count, 0);
		return result;
	}

	internal static unsafe uint** Allocate(std.ut* p, ulong _Count)
	{
		uint** result = (uint**)acpu(_Count, 0);
		return result;
	}

	internal static unsafe std.ue._Node* Allocate(std.uu* p, ulong _Count)
	{
		std.ue._Node* result = (std.ue._Node*)acpx(_Count, 0);
		return result;
	}

	/// <summary>
	/// The node is stored first, at offset zero, and only then is the iterator passed as its base
	/// with _Plist to zib.
	/// </summary>
	internal static unsafe std.ug* ConstructIterator(std.ug* p, std.ue._Node* _Pnode, std.uf* _Plist)
	{
		*(std.ue._Node**)p = _Pnode;
		zib((std._Iterator_base0*)p, (void*)_Plist);
		return p;
	}

	internal static unsafe std.uw* ConstructIterator(std.uw* p, std.ui._Node* _Pnode, std.uh* _Plist)
	{
		*(std.ui._Node**)p = _Pnode;
		zib((std._Iterator_base0*)p, (void*)_Plist);
		return p;
	}

	/// <summary>
	/// Builds an iterator at offset _Off of the container _Pdeque through ackc; the offset is
	/// passed unchanged.
	/// </summary>
	internal static unsafe std.uk* ConstructIterator(std.uk* p, ulong _Off, std._Container_base12* _Pdeque)
	{
		ackc((std.up*)p, _Off, _Pdeque);
		return p;
	}

	/// <summary>
	/// Subtraction is done as addition of the negated offset, so moving back by 3 calls aclm with
	/// -3.
	/// </summary>
	internal static unsafe std.uk* SubtractAssign(std.uk* p, long _Off)
	{
		std.uk* result = aclm(p, unchecked(-_Off));
		return result;
	}

	internal static unsafe std.ul* ConstructIterator(std.ul* p, ulong _Off, std._Container_base12* _Pdeque)
	{
		acho((std.um*)p, _Off, _Pdeque);
		return p;
	}

	/// <summary>
	/// Same negate-then-add pattern as the std.uk overload, through acln.
	/// </summary>
	internal static unsafe std.ul* SubtractAssign(std.ul* p, long _Off)
	{
		std.ul* result = acln(p, unchecked(-_Off));
		return result;
	}

	internal static unsafe std.uo* ConstructIterator(std.uo* p, ulong _Off, std._Container_base12* _Pdeque)
	{
		ackd((std.uq*)p, _Off, _Pdeque);
		return p;
	}

	internal static unsafe std.uo* SubtractAssign(std.uo* p, long _Off)
	{
		std.uo* result = aclp(p, unchecked(-_Off));
		return result;
	}

	internal static unsafe sbyte* Allocate(std.tw* p, ulong _Count)
	{
		sbyte* result = (sbyte*)acpy(_Count, 0);
		return result;
	}

	/// <summary>
	/// The guard returns count whenever it is positive and falls back to 1 only for zero; with
	/// ulong.MaxValue the positive branch is taken and that constant is the result.
	/// </summary>
	internal static unsafe ulong MaxSize(std.tw* p)
	{
		ulong count = ulong.MaxValue;
		ulong result;
		if (0uL < count)
		{
			result = count;
		}
		else
		{
			result = 1uL;
		}
		return result;
	}

	/// <summary>
	/// Same guard with a smaller fixed limit: count is 2305843009213693951, which is positive, so
	/// that value is returned.
	/// </summary>
	internal static unsafe ulong MaxSize(std.uj* p)
	{
		ulong count = 2305843009213693951uL;
		ulong result;
		if (0uL < count)
		{
			result = count;
		}
		else
		{
			result = 1uL;
		}
		return result;
	}

	internal static unsafe ulong MaxSize(std.tx* p)
	{
		ulong count = 2305843009213693951uL;
		ulong result;
		if (0uL < count)
		{
			result = count;
		}
		else
		{
			result = 1uL;
		}
		return result;
	}

	/// <summary>
	/// Same guard; for this uint allocator the limit 4611686018427387903 is returned unchanged.
	/// </summary>
	internal static unsafe ulong MaxSize(std.un* p)
	{
		ulong count = 4611686018427387903uL;
		ulong result;
		if (0uL < count)
		{
			result = count;
		}
		else
		{
			result = 1uL;
		}
		return result;
	}

	/// <summary>
	/// Follows the link read through acjb as long as the node reached there has a zero byte at the
	/// address aciy returns; the walk ends on the last node before one whose byte is nonzero, which
	/// is the start node itself if its first such link already ends the walk.
	/// </summary>
	internal static unsafe std.ue._Node* TreeMax(std.ue._Node* _Pnode)
	{
		while (*aciy(*(std.ue._Node**)acjb(_Pnode)) == 0)
		{
			_Pnode = *(std.ue._Node**)acjb(_Pnode);
		}
		std.ue._Node* result = _Pnode;
		return result;
	}

	/// <summary>
	/// Mirror of TreeMax over the offset-zero link from LeftOf: keeps moving while the next node's
	/// aciy byte is zero.
	/// </summary>
	internal static unsafe std.ue._Node* TreeMin(std.ue._Node* _Pnode)
	{
		while (*aciy(*LeftOf(_Pnode)) == 0)
		{
			_Pnode = *LeftOf(_Pnode);
		}
		std.ue._Node* result = _Pnode;
		return result;
	}

	internal static unsafe std.ux* ConstructAllocator(std.ux* p, std.th _Parg)
	{
		return p;
	}

	/// <summary>
	/// Runs the std.ug stepping on the same memory, which updates the node pointer in place, and
	/// returns the same iterator.
	/// </summary>
	internal static unsafe std.tf* Increment(std.tf* p)
	{
		Increment((std.ug*)p);
		std.tf* result = p;
		return result;
	}

	/// <summary>
	/// Passes the iterator and the container, each reinterpreted as its base type, to zie.
	/// </summary>
	internal static unsafe void Adopt(std.um* p, std.tp* _Pdeque)
	{
		zie((std._Iterator_base12*)p, (std._Container_base12*)_Pdeque);
	}

	/// <summary>
	/// Three cases pick the next node. A nonzero aciy byte on the current node leaves the iterator
	/// where it is. If the node reached through acjb has a zero byte, the result is TreeMin of that
	/// node. Otherwise the loop climbs through acja; for example, if the current node is the acjb
	/// link of its parent P and P is the offset-zero link of G, the loop moves to P, stops there,
	/// and the iterator lands on G.
	/// </summary>
	internal static unsafe std.ug* Increment(std.ug* p)
	{
		std.ue._Node* right;
		if (*aciy(*(std.ue._Node**)p) != 0)
		{
		}
		else if (*aciy(*(std.ue._Node**)acjb(*(std.ue._Node**)p)) == 0)
		{
			*(std.ue._Node**)p = TreeMin(*(std.ue._Node**)acjb(*(std.ue._Node**)p));
		}
		else
		{
			// The loop runs while the parent's byte is zero and the current node is the parent's
			// acjb link; after it, the parent is taken even when the loop stopped on a nonzero
			// byte.
			while (!(*aciy(right = *(std.ue._Node**)acja(*(std.ue._Node**)p)) != 0 || *(std.ue._Node**)p != *(std.ue._Node**)acjb(right)))
			{
				*(std.ue._Node**)p = right;
			}
			*(std.ue._Node**)p = right;
		}
		std.ug* result = p;
		return result;
	}

	internal static unsafe void Adopt(std.up* p, std.to* _Pdeque)
	{
		zie((std._Iterator_base12*)p, (std._Container_base12*)_Pdeque);
	}

	internal static unsafe void Adopt(std.uq* p, std.tq* _Pdeque)
	{
		zie((std._Iterator_base12*)p, (std._Container_base12*)_Pdeque);
	}

	/// <summary>
	/// Computes _X to the power _Y by squaring, using about log2 of the exponent multiplications
	/// instead of one per unit of it.
	/// </summary>
	internal static double RaiseToIntegerPower(double _X, int _Y)
	{
		uint exponent;
		if (_Y >= 0)
		{
			exponent = (uint)_Y;
		}
		else
		{
			// For int.MinValue, negation in unchecked arithmetic leaves int.MinValue, and the cast
			// to uint gives 2147483648, the correct magnitude.
			exponent = (uint)(-_Y);
		}
		double product = 1.0;
		while (true)
		{
			// Multiplies in the current square only for set exponent bits: with _X = 3 and _Y = 5
			// (binary 101) the product goes 3 then 243 while _X squares to 9 and 81.
			if ((exponent & 1U) != 0U)
			{
				product *= _X;
			}
			exponent >>= 1;
			// Breaking before the squaring skips one needless multiply; _Y = 0 ends here on the
			// first pass with product still 1.0.
			if (exponent == 0U)
			{
				break;
			}
			_X *= _X;
		}
		double result;
		// A negative power is the reciprocal of the positive one: _X = 2, _Y = -3 gives 1.0 / 8 =
		// 0.125, and _X = 0 gives positive infinity.
		if (_Y < 0)
		{
			result = 1.0 / product;
		}
		else
		{
			result = product;
		}
		return result;
	}

	internal static unsafe void Clear(qs* p)
	{
		aawz(p, 0L, -1L);
	}

	internal static unsafe uint* ForwardUIntArg(uint* _Arg)
	{
		uint* result = _Arg;
		return result;
	}

	/// <summary>
	/// Builds the node for _Val through acrj on p viewed as std.uf, then passes acqo the tree, the
	/// result slot s, the hint _Where and that node; the outcome is written into s.
	/// </summary>
	internal static unsafe std.ts* InsertWithHint(std.tr* p, std.ts* s, std.tf _Where, std.tt* _Val)
	{
		acqo(p, s, _Where, acrj((std.uf*)p, ForwardTreeValue(_Val)));
		std.ts* result = s;
		return result;
	}

	/// <summary>
	/// The source goes through an identity forwarder to Construct, which copies it into _Pdest
	/// through acsd.
	/// </summary>
	internal static unsafe void ConstructValue(std.uj* _Alval, DdCPropertyValueList** _Pdest, DdCPropertyValueList** _Src)
	{
		Construct(_Alval, _Pdest, ForwardPropertyValueListArg(_Src));
	}

	/// <summary>
	/// Ends in an empty DestroyObject for pointer elements, so nothing the element points to is
	/// released.
	/// </summary>
	internal static unsafe void DestroyValue(std.uj* _Alval, DdCPropertyValueList** _Pdest)
	{
		Destroy(_Alval, _Pdest);
	}

	internal static unsafe void DestroyValue(std.ur* _Alval, DdCPropertyValueList*** _Pdest)
	{
		Destroy(_Alval, _Pdest);
	}

	internal static unsafe std.rk* ConstructAllocator(std.rk* p, std.uj* s)
	{
		return p;
	}

	internal static unsafe void ConstructValue(std.tx* _Alval, DdCDomNode** _Pdest, DdCDomNode** _Src)
	{
		Construct(_Alval, _Pdest, ForwardDomNodeSource(_Src));
	}

	internal static unsafe void DestroyValue(std.tx* _Alval, DdCDomNode** _Pdest)
	{
		Destroy(_Alval, _Pdest);
	}

	internal static unsafe void DestroyValue(std.us* _Alval, DdCDomNode*** _Pdest)
	{
		Destroy(_Alval, _Pdest);
	}

	internal static unsafe std.rk* ConstructAllocator(std.rk* p, std.tx* s)
	{
		return p;
	}

	internal static unsafe uint* ForwardUIntSource(uint* _Arg)
	{
		uint* result = _Arg;
		return result;
	}

	internal static unsafe void ConstructValue(std.un* _Alval, uint* _Pdest, uint* _Src)
	{
		acql(_Alval, _Pdest, ForwardUIntSource(_Src));
	}

	internal static unsafe void DestroyValue(std.un* _Alval, uint* _Pdest)
	{
		Destroy(_Alval, _Pdest);
	}

	internal static unsafe void DestroyValue(std.ut* _Alval, uint** _Pdest)
	{
		Destroy(_Alval, _Pdest);
	}

	internal static unsafe std.rk* ConstructAllocator(std.rk* p, std.un* s)
	{
		return p;
	}

	internal static unsafe std.tt* MoveTreeValue(std.tt* _Val)
	{
		std.tt* result = _Val;
		return result;
	}

	internal static unsafe void DestroyValue(std.ud* _Alval, std.tt* _Pdest)
	{
		Destroy(_Alval, _Pdest);
	}

	/// <summary>
	/// Treats the start of the stored value as its key, so the key must be the first member of
	/// std.tt.
	/// </summary>
	internal static unsafe ATL.bs* KeyOf(std.tt* _Val)
	{
		ATL.bs* result = (ATL.bs*)_Val;
		return result;
	}

	internal static unsafe DdCDomNode** ForwardDomNodeArg(DdCDomNode** _Arg)
	{
		DdCDomNode** result = _Arg;
		return result;
	}

	internal static unsafe void ConstructValue(std.sw* _Alval, DdCPropertyValuePair** _Pdest, DdCPropertyValuePair** _Src)
	{
		Construct(_Alval, _Pdest, ForwardPropertyValuePairArg(_Src));
	}

	/// <summary>
	/// Copies [_First, _Last) into raw storage at _Dest through acrq, with a scalar-pointer tag
	/// selecting the pointer-element path, and returns what acrq returns.
	/// </summary>
	internal static unsafe DdCPropertyValueList*** UninitializedCopy(DdCPropertyValueList*** _First, DdCPropertyValueList*** _Last, DdCPropertyValueList*** _Dest, std.ur* _Al)
	{
		DdCPropertyValueList*** result = (DdCPropertyValueList***)acrq(_First, _Last, _Dest, _Al, PointerCategory(_First, _Dest));
		return result;
	}

	/// <summary>
	/// Fills _Count slots from _First with the value at _Pval through acrs; the null ValueTypeOf
	/// result and the default tag carry only their types.
	/// </summary>
	internal static unsafe void UninitializedFill(DdCPropertyValueList*** _First, ulong _Count, DdCPropertyValueList*** _Pval, std.ur* _Al)
	{
		acrs(_First, _Count, _Pval, _Al, ValueTypeOf(_First), PointerCategory(_First, _First));
	}

	/// <summary>
	/// Resolves to the tag overload, whose body is empty, so destroying a range of these pointers
	/// touches neither the slots nor their targets.
	/// </summary>
	internal static unsafe void DestroyRange(DdCPropertyValueList*** _First, DdCPropertyValueList*** _Last, std.ur* _Al)
	{
		DestroyRange(_First, _Last, _Al, PointerCategory(_First, _Last));
	}

	internal static unsafe std.ur* ConstructAllocator(std.ur* p, std.uj* s)
	{
		return p;
	}

	internal static unsafe DdCDomNode*** UninitializedCopy(DdCDomNode*** _First, DdCDomNode*** _Last, DdCDomNode*** _Dest, std.us* _Al)
	{
		DdCDomNode*** result = (DdCDomNode***)acru(_First, _Last, _Dest, _Al, PointerCategory(_First, _Dest));
		return result;
	}

	internal static unsafe void UninitializedFill(DdCDomNode*** _First, ulong _Count, DdCDomNode*** _Pval, std.us* _Al)
	{
		acrw(_First, _Count, _Pval, _Al, ValueTypeOf(_First), PointerCategory(_First, _First));
	}

	internal static unsafe void DestroyRange(DdCDomNode*** _First, DdCDomNode*** _Last, std.us* _Al)
	{
		DestroyRange(_First, _Last, _Al, PointerCategory(_First, _Last));
	}

	internal static unsafe std.us* ConstructAllocator(std.us* p, std.tx* s)
	{
		return p;
	}

	internal static unsafe uint** UninitializedCopy(uint** _First, uint** _Last, uint** _Dest, std.ut* _Al)
	{
		uint** result = (uint**)acry(_First, _Last, _Dest, _Al, PointerCategory(_First, _Dest));
		return result;
	}

	internal static unsafe void UninitializedFill(uint** _First, ulong _Count, uint** _Pval, std.ut* _Al)
	{
		acsa(_First, _Count, _Pval, _Al, ValueTypeOf(_First), PointerCategory(_First, _First));
	}

	internal static unsafe void DestroyRange(uint** _First, uint** _Last, std.ut* _Al)
	{
		DestroyRange(_First, _Last, _Al, PointerCategory(_First, _Last));
	}

	internal static unsafe std.ut* ConstructAllocator(std.ut* p, std.un* s)
	{
		return p;
	}

	internal static unsafe void DestroyValue(std.uv* _Alval, std.ui._Node* _Pdest)
	{
		Destroy(_Alval, _Pdest);
	}

	/// <summary>
	/// Identity forwarders such as this one return the same pointer they receive, with no copy
	/// made.
	/// </summary>
	internal static unsafe DdCDomNode** MoveDomNodeValue(DdCDomNode** _Val)
	{
		DdCDomNode** result = _Val;
		return result;
	}

	internal static unsafe std.uv* ConstructAllocator(std.uv* p, std.tx* s)
	{
		return p;
	}

	internal static unsafe std.uu* ConstructAllocator(std.uu* p, std.ud* s)
	{
		return p;
	}

	/// <summary>
	/// The association is viewed as its CPair part, which lives at the same address, and that part
	/// is passed to acqd.
	/// </summary>
	internal static unsafe void DestructAssoc(uy.CAssoc* p)
	{
		acqd((uy.CPair*)p);
	}

	internal static unsafe void Construct(std.sw* p, DdCPropertyValuePair** _Ptr, DdCPropertyValuePair** _Val)
	{
		acsc(_Ptr, _Val);
	}

	internal static unsafe void Construct(std.uj* p, DdCPropertyValueList** _Ptr, DdCPropertyValueList** _Val)
	{
		acsd(_Ptr, _Val);
	}

	internal static unsafe void Destroy(std.uj* p, DdCPropertyValueList** _Ptr)
	{
		DestroyObject(_Ptr);
	}

	internal static unsafe void Destroy(std.ur* p, DdCPropertyValueList*** _Ptr)
	{
		DestroyObject(_Ptr);
	}

	internal static unsafe void Construct(std.tx* p, DdCDomNode** _Ptr, DdCDomNode** _Val)
	{
		acsg(_Ptr, _Val);
	}

	internal static unsafe void Destroy(std.tx* p, DdCDomNode** _Ptr)
	{
		DestroyObject(_Ptr);
	}

	internal static unsafe void Destroy(std.us* p, DdCDomNode*** _Ptr)
	{
		DestroyObject(_Ptr);
	}

	internal static unsafe void Destroy(std.un* p, uint* _Ptr)
	{
		DestroyObject(_Ptr);
	}

	internal static unsafe void Destroy(std.ut* p, uint** _Ptr)
	{
		DestroyObject(_Ptr);
	}

	internal static unsafe void Destroy(std.ud* p, std.tt* _Ptr)
	{
		DestroyObject(_Ptr);
	}

	/// <summary>
	/// Accepts every typedef component: the result is true whatever p and s are.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Accepts(dsddapi.va* p, dsddapi.DSCDDTypedefComponent* s)
	{
		return 1 != 0;
	}

	internal static unsafe void Destroy(std.uv* p, std.ui._Node* _Ptr)
	{
		DestroyObject(_Ptr);
	}

	internal static unsafe std.tf* Decrement(std.tf* p)
	{
		Decrement((std.ug*)p);
		std.tf* result = p;
		return result;
	}

	/// <summary>
	/// std.ts is viewed as std.tf, so this ends in the same tree stepping as the std.ug overload.
	/// </summary>
	internal static unsafe std.ts* Decrement(std.ts* p)
	{
		Decrement((std.tf*)p);
		std.ts* result = p;
		return result;
	}

	/// <summary>
	/// If the current node's aciy byte is nonzero it moves to the node read through acjb. If the
	/// offset-zero link leads to a node with a zero byte it moves to TreeMax of that node.
	/// Otherwise it climbs through acja while the parent's byte is zero and the current node is the
	/// parent's offset-zero link.
	/// </summary>
	internal static unsafe std.ug* Decrement(std.ug* p)
	{
		std.ue._Node* right;
		if (*aciy(*(std.ue._Node**)p) != 0)
		{
			*(std.ue._Node**)p = *(std.ue._Node**)acjb(*(std.ue._Node**)p);
		}
		else if (*aciy(*LeftOf(*(std.ue._Node**)p)) == 0)
		{
			*(std.ue._Node**)p = TreeMax(*LeftOf(*(std.ue._Node**)p));
		}
		else
		{
			while (!(*aciy(right = *(std.ue._Node**)acja(*(std.ue._Node**)p)) != 0 || *(std.ue._Node**)p != *LeftOf(right)))
			{
				*(std.ue._Node**)p = right;
			}
			// Unlike Increment, the parent is taken only when the node reached by climbing has a
			// zero byte; otherwise the iterator stays on that node.
			if (*aciy(*(std.ue._Node**)p) == 0)
			{
				*(std.ue._Node**)p = right;
			}
		}
		std.ug* result = p;
		return result;
	}

	/// <summary>
	/// Passes both parts unchanged to acqz on p viewed as std.vc; ConstructMovedPair follows the
	/// same path through actm.
	/// </summary>
	internal static unsafe std.vb* ConstructPair(std.vb* p, std.ts* _Val1, bool* _Val2)
	{
		acqz((std.vc*)p, ForwardPairFirst(_Val1), ForwardPairSecond(_Val2));
		return p;
	}

	internal static unsafe ulong MaxSize(std.ud* p)
	{
		ulong count = 1152921504606846975uL;
		ulong result;
		if (0uL < count)
		{
			result = count;
		}
		else
		{
			result = 1uL;
		}
		return result;
	}

	/// <summary>
	/// Gets the entry address aclw returns for key and passes it with newValue to ajbw.
	/// </summary>
	internal static unsafe void SetAt(uy* p, uint key, char* newValue)
	{
		ajbw(aclw(p, key), newValue);
	}

	/// <summary>
	/// The value from ajcj, cast to int, must be in the first four bytes of p before actd runs,
	/// since actd receives p right after.
	/// </summary>
	internal static unsafe void InitializeFromParent(dsddapi.uz* p, dsddapi.DSCDDObject* DDParent)
	{
		*(int*)p = (int)ajcj(DDParent);
		actd(p);
	}

	internal static unsafe std.tt* ForwardTreeValue(std.tt* _Arg)
	{
		std.tt* result = _Arg;
		return result;
	}

	internal static unsafe DdCPropertyValueList** ForwardPropertyValueListArg(DdCPropertyValueList** _Arg)
	{
		DdCPropertyValueList** result = _Arg;
		return result;
	}

	internal static unsafe DdCDomNode** ForwardDomNodeSource(DdCDomNode** _Arg)
	{
		DdCDomNode** result = _Arg;
		return result;
	}

	internal static unsafe DdCPropertyValuePair** ForwardPropertyValuePairArg(DdCPropertyValuePair** _Arg)
	{
		DdCPropertyValuePair** result = _Arg;
		return result;
	}

	/// <summary>
	/// Returns an empty tag; only its type matters to the overloads that take it.
	/// </summary>
	internal static unsafe std._Scalar_ptr_iterator_tag PointerCategory(DdCPropertyValueList*** p, DdCPropertyValueList*** s)
	{
		std._Scalar_ptr_iterator_tag result;
		result = default(std._Scalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Always a null pointer typed as the element pointer, so it can convey only the element type.
	/// </summary>
	internal static unsafe DdCPropertyValueList*** ValueTypeOf(DdCPropertyValueList*** p)
	{
		DdCPropertyValueList*** result = (DdCPropertyValueList***)0;
		return result;
	}

	/// <summary>
	/// Scalar-pointer ranges get no per-element teardown: the body is empty and the range is left
	/// as it is.
	/// </summary>
	internal static unsafe void DestroyRange(DdCPropertyValueList*** _First, DdCPropertyValueList*** _Last, std.ur* _Al, std._Scalar_ptr_iterator_tag __unnamed003)
	{
	}

	internal static unsafe std._Scalar_ptr_iterator_tag PointerCategory(DdCDomNode*** p, DdCDomNode*** s)
	{
		std._Scalar_ptr_iterator_tag result;
		result = default(std._Scalar_ptr_iterator_tag);
		return result;
	}

	internal static unsafe DdCDomNode*** ValueTypeOf(DdCDomNode*** p)
	{
		DdCDomNode*** result = (DdCDomNode***)0;
		return result;
	}

	internal static unsafe void DestroyRange(DdCDomNode*** _First, DdCDomNode*** _Last, std.us* _Al, std._Scalar_ptr_iterator_tag __unnamed003)
	{
	}

	internal static unsafe std._Scalar_ptr_iterator_tag PointerCategory(uint** p, uint** s)
	{
		std._Scalar_ptr_iterator_tag result;
		result = default(std._Scalar_ptr_iterator_tag);
		return result;
	}

	internal static unsafe uint** ValueTypeOf(uint** p)
	{
		uint** result = (uint**)0;
		return result;
	}

	internal static unsafe void DestroyRange(uint** _First, uint** _Last, std.ut* _Al, std._Scalar_ptr_iterator_tag __unnamed003)
	{
	}

	internal static unsafe sbyte* ForwardCharArg(sbyte* _Arg)
	{
		sbyte* result = _Arg;
		return result;
	}

	/// <summary>
	/// This and the other pointer-element overloads do nothing, since a pointer has no teardown of
	/// its own.
	/// </summary>
	internal static unsafe void DestroyObject(DdCPropertyValueList** _Ptr)
	{
	}

	internal static unsafe void DestroyObject(DdCPropertyValueList*** _Ptr)
	{
	}

	internal static unsafe void DestroyObject(DdCDomNode** _Ptr)
	{
	}

	internal static unsafe void DestroyObject(DdCDomNode*** _Ptr)
	{
	}

	internal static unsafe void DestroyObject(uint* _Ptr)
	{
	}

	internal static unsafe void DestroyObject(uint** _Ptr)
	{
	}

	/// <summary>
	/// Runs the value's teardown through DestroyAndDelete with flag 0, so its storage is not freed
	/// here.
	/// </summary>
	internal static unsafe void DestroyObject(std.tt* _Ptr)
	{
		DestroyAndDelete(_Ptr, 0U);
	}

	internal static unsafe void DestroyObject(std.ui._Node* _Ptr)
	{
	}

	internal static unsafe std.vb* ConstructMovedPair(std.vb* p, std.ts* _Val1, bool* _Val2)
	{
		actm((std.vc*)p, MovePairFirst(_Val1), MovePairSecond(_Val2));
		return p;
	}

	internal static unsafe std.ts* ForwardPairFirst(std.ts* _Arg)
	{
		std.ts* result = _Arg;
		return result;
	}

	internal static unsafe bool* ForwardPairSecond(bool* _Arg)
	{
		bool* result = _Arg;
		return result;
	}

	/// <summary>
	/// Always runs acfh on p; bit 0 of s also frees p with delete, so s = 1 tears down and frees
	/// while s = 0 only tears down. The returned address is p in both cases.
	/// </summary>
	internal static unsafe void* DestroyAndDelete(std.tt* p, uint s)
	{
		acfh(p);
		if ((s & 1U) != 0U)
		{
			delete((void*)p);
		}
		void* result = p;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NotEqual(std.um* p, std.um* _Right)
	{
		// True exactly when acsy reports the two iterators as not matching.
		return !acsy(p, _Right);
	}

	/// <summary>
	/// Initializes the CPair part at the start of the association with key through actc and returns
	/// the same address.
	/// </summary>
	internal static unsafe uy.CAssoc* ConstructAssoc(uy.CAssoc* p, uint key)
	{
		actc((uy.CPair*)p, key);
		return p;
	}

	internal static unsafe void CheckCompatible(std.um* p, std.um* s)
	{
	}

	/// <summary>
	/// Constructs a tree value at _Pdest from _Src through actn, the source passed as given.
	/// </summary>
	internal static unsafe void ConstructValue(std.ud* _Alval, std.tt* _Pdest, std.tt* _Src)
	{
		actn(_Alval, _Pdest, ForwardTreeValue(_Src));
	}

	internal static unsafe std.ts* MovePairFirst(std.ts* _Arg)
	{
		std.ts* result = _Arg;
		return result;
	}

	internal static unsafe bool* MovePairSecond(bool* _Arg)
	{
		bool* result = _Arg;
		return result;
	}

	/// <summary>
	/// Both tokens handed to acuh are null, so they can carry only their types.
	/// </summary>
	internal static unsafe void Rotate(std.ti _First, std.ti _Mid, std.ti _Last, std.random_access_iterator_tag __unnamed003)
	{
		acuh(_First, _Mid, _Last, DistanceTypeOf(_First), ValueTypeOf(_First));
	}

	internal static unsafe std.ti* Increment(std.ti* p)
	{
		acua((std.vd*)p);
		std.ti* result = p;
		return result;
	}

	internal static unsafe std.ti* Decrement(std.ti* p)
	{
		acub((std.vd*)p);
		std.ti* result = p;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NotEqual(std.vd* p, std.vd* _Right)
	{
		return !acuc(p, _Right);
	}

	internal static unsafe std.ti* ConstructIterator(std.ti* p, ulong _Off, std._Container_base12* _Pdeque)
	{
		acud((std.vd*)p, _Off, _Pdeque);
		return p;
	}

	internal static unsafe long* DistanceTypeOf(std.ti p)
	{
		long* result;
		result = null;
		return result;
	}

	internal static unsafe DdCDomNode** ValueTypeOf(std.ti p)
	{
		DdCDomNode** result;
		result = null;
		return result;
	}

	/// <summary>
	/// Random-access iterators move in one call: the whole offset goes to acln at once.
	/// </summary>
	internal static unsafe void Advance(std.ul* _Where, long _Off, std.random_access_iterator_tag __unnamed002)
	{
		acln(_Where, _Off);
	}

	internal static unsafe ATL.bs* ForwardBstrArg(ATL.bs* _Arg)
	{
		ATL.bs* result = _Arg;
		return result;
	}

	internal static unsafe DdCDomNode** ForwardDomNodeElement(DdCDomNode** _Arg)
	{
		DdCDomNode** result = _Arg;
		return result;
	}

	internal static unsafe ATL.bs* MoveBstrArg(ATL.bs* _Arg)
	{
		ATL.bs* result = _Arg;
		return result;
	}

	/// <summary>
	/// The distance comes from acsx, with p viewed as the std.um base.
	/// </summary>
	internal static unsafe long Difference(std.ul* p, std.um* _Right)
	{
		long result = acsx((std.um*)p, _Right);
		return result;
	}

	internal static unsafe DdCDomNode** Dereference(std.ti* p)
	{
		DdCDomNode** result = acur((std.vd*)p);
		return result;
	}

	internal static unsafe long Difference(std.ti* p, std.vd* _Right)
	{
		long result = acus((std.vd*)p, _Right);
		return result;
	}

	/// <summary>
	/// Moves the iterator by _Off in place through acut and returns the same iterator.
	/// </summary>
	internal static unsafe std.ti* AddAssign(std.ti* p, long _Off)
	{
		acut((std.vd*)p, _Off);
		std.ti* result = p;
		return result;
	}

	internal static unsafe DdCDomNode** MoveDomNodeElement(DdCDomNode** _Arg)
	{
		DdCDomNode** result = _Arg;
		return result;
	}

	/// <summary>
	/// Returns the object held in jso viewed as the strategy; none of the hooks below read it.
	/// </summary>
	internal static unsafe DdCTranslatorImportStrategy* GetImportStrategy()
	{
		DdCTranslatorImportStrategy* result = (DdCTranslatorImportStrategy*)jso;
		return result;
	}

	/// <summary>
	/// Returns false for every handle and node without reading either.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PreImportNode(DdCTranslatorImportStrategy* p, uint ddHandle, DdCDomNode* pNode)
	{
		return 0 != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PostImportNode(DdCTranslatorImportStrategy* p, uint ddHandle, DdCDomNode* pNode)
	{
		return 0 != 0;
	}

	/// <summary>
	/// Like PreImportNode, each import and connect hook from here to ImportAccessPoint returns
	/// false and reads none of its arguments.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ImportComSpec(DdCTranslatorImportStrategy* p, uint hdComSpecObject, DdCDomNode* pComSpecNode)
	{
		return 0 != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ImportOperationPrototypeRef(DdCTranslatorImportStrategy* p, uint hdComSpecObject, DdCDomNode* pOperationPrototypeRefNode)
	{
		return 0 != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ImportModeGroupRef(DdCTranslatorImportStrategy* p, ATL.bs* rPortName, uint ModeSwitchComSpecHandle, DdCDomNode* pModeGroupRefNode)
	{
		return 0 != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ImportNvramMapping(DdCTranslatorImportStrategy* p, DdCDomNode* pRunNode, ATL.bs* NVRAMNotificationRef, ATL.bs* DestNVRAMNotificationRef, ATL.bs* NVRAMPortRef, ATL.bs* DestNVRAMPortRef, ATL.bs* ClientRole, ATL.bs* ServerRole)
	{
		return 0 != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ConnectNvramClientPort(DdCTranslatorImportStrategy* p, ATL.bs* csClientRole, ATL.bs* NVRamName, uint hdClientPortHandle)
	{
		return 0 != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ConnectNvramServerPort(DdCTranslatorImportStrategy* p, ATL.bs* csServerRole, ATL.bs* NVRamName, uint hdServerPortHandle)
	{
		return 0 != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ImportAccessPoint(DdCTranslatorImportStrategy* p, uint hdAccessPoint, DdCDomNode* pRunNode)
	{
		return 0 != 0;
	}

	/// <summary>
	/// Never asks for an abort: the result is always false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ShouldAbort(DdCTranslatorImportStrategy* p)
	{
		return 0 != 0;
	}

	/// <summary>
	/// Leaves the node and the trigger reference untouched.
	/// </summary>
	internal static unsafe void ImportTrigger(DdCTranslatorImportStrategy* p, DdCDomNode* pNode, ATL.bs* csTriggerRef)
	{
	}

	/// <summary>
	/// Reports every filter kind as supported.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsFilterKindSupported(DdCTranslatorImportStrategy* p, ATL.bs* rFilterKind)
	{
		return 1 != 0;
	}

	/// <summary>
	/// Reports success without reading the component or either DOM node.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ImportPortGroups(DdCTranslatorImportStrategy* p, dsddapi.DSCDDSoftwareComponent* ddComponentObject, DdCDomNode* pComponentDOMNode, DdCDomNode* pPortGroupsDomNode)
	{
		return 1 != 0;
	}

	/// <summary>
	/// Empty hook; FinishComSpec below is empty too, so neither changes the handle's node.
	/// </summary>
	internal static unsafe void ProcessComSpec(DdCTranslatorImportStrategy* p, uint ComSpecHandle, DdCDomNode* pDOMNode)
	{
	}

	internal static unsafe void FinishComSpec(DdCTranslatorImportStrategy* p, uint ComSpecHandle, DdCDomNode* pDOMNode)
	{
	}

	/// <summary>
	/// Writes neither rSymbols nor bSymbolFound, so the caller sees the flag with whatever value it
	/// set before the call.
	/// </summary>
	internal static unsafe void FindSymbol(DdCTranslatorImportStrategy* p, qs* rSymbols, ATL.bs* rSymbol, bool* bSymbolFound)
	{
	}
}

internal partial class Module1
{
    /// <summary>
    /// Returns the pointer it receives unchanged. The Construct overload for this element type
    /// passes its source through here, so the allocator helper gets the same address the caller
    /// supplied.
    /// </summary>
    internal static unsafe dsAr21.ArClientComSpec** Forward(dsAr21.ArClientComSpec** _Arg)
    {
        dsAr21.ArClientComSpec** result;
        
        result = _Arg;
        return result;
    }
    
    /// <summary>
    /// Identity pass-through, used the same way by the Construct overload for this element type
    /// below.
    /// </summary>
    internal static unsafe dsAr21.ArDataReceiverComSpec** Forward(dsAr21.ArDataReceiverComSpec** _Arg)
    {
        dsAr21.ArDataReceiverComSpec** result;
        
        result = _Arg;
        return result;
    }
    
    /// <summary>
    /// Identity pass-through; Construct for the std.yl container relies on it to hand _Src on
    /// unchanged.
    /// </summary>
    internal static unsafe dsAr21.ArParameterComSpec** Forward(dsAr21.ArParameterComSpec** _Arg)
    {
        dsAr21.ArParameterComSpec** result;
        
        result = _Arg;
        return result;
    }
    
    /// <summary>
    /// Nodes of this type get no per-node teardown. The body is empty, so calling it leaves _Ptr
    /// and the memory behind it untouched. The three overloads that follow behave the same.
    /// </summary>
    internal static unsafe void DestroyNode(std.yp._Node* _Ptr)
    {
    }
    
    internal static unsafe void DestroyNode(std.yr._Node* _Ptr)
    {
    }
    
    internal static unsafe void DestroyNode(std.yt._Node* _Ptr)
    {
    }
    
    internal static unsafe void DestroyNode(std.yv._Node* _Ptr)
    {
    }
    
    /// <summary>
    /// Treats the first 8 bytes of self as a node address and passes it to aecp. It then overwrites
    /// that field with the 8-byte value stored at the address aecp returns. Returning self lets
    /// calls be chained, and the xr, xs and xt overloads below repeat this step with their own
    /// helpers.
    /// </summary>
    internal static unsafe std.xq* Increment(std.xq* self)
    {
        std.xq* result;
        
        *((long*)self) = *((long*)aecp(*((long*)self)));
        result = self;
        return result;
    }
    
    internal static unsafe std.xr* Increment(std.xr* self)
    {
        std.xr* result;
        
        *((long*)self) = *((long*)aecw(*((long*)self)));
        result = self;
        return result;
    }
    
    internal static unsafe std.xs* Increment(std.xs* self)
    {
        std.xs* result;
        
        *((long*)self) = *((long*)aedd(*((long*)self)));
        result = self;
        return result;
    }
    
    internal static unsafe std.xt* Increment(std.xt* self)
    {
        std.xt* result;
        
        *((long*)self) = *((long*)aedk(*((long*)self)));
        result = self;
        return result;
    }
    
    /// <summary>
    /// Reports an element-count ceiling that ignores self. It returns the same constant as the
    /// other MaxSize overloads in this class.
    /// </summary>
    internal static unsafe ulong MaxSize(std.yc* self)
    {
        ulong limit;
        ulong chosen;
        ulong result;
        
        // 2305843009213693951 is 2^61 - 1, which is ulong.MaxValue / 8 rounded down
        // (18446744073709551615 / 8 = 2305843009213693951.875).
        limit = 2305843009213693951L;
        // The constant is positive, so this test holds and the method returns the constant. The
        // value 1 in the other branch would only be picked if the limit were zero.
        if (((ulong)0L) < limit)
        {
            chosen = limit;
        }
        else
        {
            chosen = ((ulong)1L);
        }
        result = chosen;
        return result;
    }
    
    /// <summary>
    /// Same fixed ceiling of 2^61 - 1, independent of the container passed in.
    /// </summary>
    internal static unsafe ulong MaxSize(std.yf* self)
    {
        ulong limit;
        ulong chosen;
        ulong result;
        
        limit = 2305843009213693951L;
        if (((ulong)0L) < limit)
        {
            chosen = limit;
        }
        else
        {
            chosen = ((ulong)1L);
        }
        result = chosen;
        return result;
    }
    
    /// <summary>
    /// Same fixed ceiling as the overloads above; self is not read.
    /// </summary>
    internal static unsafe ulong MaxSize(std.yi* self)
    {
        ulong limit;
        ulong chosen;
        ulong result;
        
        limit = 2305843009213693951L;
        if (((ulong)0L) < limit)
        {
            chosen = limit;
        }
        else
        {
            chosen = ((ulong)1L);
        }
        result = chosen;
        return result;
    }
    
    /// <summary>
    /// Returns 2305843009213693951 for any self, exactly like the other MaxSize overloads.
    /// </summary>
    internal static unsafe ulong MaxSize(std.yl* self)
    {
        ulong limit;
        ulong chosen;
        ulong result;
        
        limit = 2305843009213693951L;
        if (((ulong)0L) < limit)
        {
            chosen = limit;
        }
        else
        {
            chosen = ((ulong)1L);
        }
        result = chosen;
        return result;
    }
    
    /// <summary>
    /// Returns _Val as given. Nothing is dereferenced, so a null argument comes back as null.
    /// </summary>
    internal static unsafe dsAr21.ArEventReceiverComSpec** AddressOf(dsAr21.ArEventReceiverComSpec** _Val)
    {
        dsAr21.ArEventReceiverComSpec** result;
        
        result = _Val;
        return result;
    }
    
    /// <summary>
    /// Hands the allocator, the destination slot and the source to aegn so a new element is built
    /// at _Pdest. Unlike the sibling overloads, the source goes through aeev rather than Forward.
    /// </summary>
    internal static unsafe void Construct(std.yc* _Alval, dsAr21.ArEventReceiverComSpec** _Pdest, dsAr21.ArEventReceiverComSpec** _Src)
    {
        aegn(_Alval, _Pdest, aeev(_Src));
    }
    
    internal static unsafe dsAr21.ArClientComSpec** AddressOf(dsAr21.ArClientComSpec** _Val)
    {
        dsAr21.ArClientComSpec** result;
        
        result = _Val;
        return result;
    }
    
    /// <summary>
    /// Builds the element at _Pdest by passing the allocator, the destination and the forwarded
    /// source pointer to aego.
    /// </summary>
    internal static unsafe void Construct(std.yf* _Alval, dsAr21.ArClientComSpec** _Pdest, dsAr21.ArClientComSpec** _Src)
    {
        aego(_Alval, _Pdest, Forward(_Src));
    }
    
    internal static unsafe dsAr21.ArDataReceiverComSpec** AddressOf(dsAr21.ArDataReceiverComSpec** _Val)
    {
        dsAr21.ArDataReceiverComSpec** result;
        
        result = _Val;
        return result;
    }
    
    /// <summary>
    /// Same construction path as above, with aegp doing the work for data-receiver specs.
    /// </summary>
    internal static unsafe void Construct(std.yi* _Alval, dsAr21.ArDataReceiverComSpec** _Pdest, dsAr21.ArDataReceiverComSpec** _Src)
    {
        aegp(_Alval, _Pdest, Forward(_Src));
    }
    
    internal static unsafe dsAr21.ArParameterComSpec** AddressOf(dsAr21.ArParameterComSpec** _Val)
    {
        dsAr21.ArParameterComSpec** result;
        
        result = _Val;
        return result;
    }
    
    /// <summary>
    /// Same construction path; aegq receives the allocator, the destination and the unchanged
    /// source pointer.
    /// </summary>
    internal static unsafe void Construct(std.yl* _Alval, dsAr21.ArParameterComSpec** _Pdest, dsAr21.ArParameterComSpec** _Src)
    {
        aegq(_Alval, _Pdest, Forward(_Src));
    }
    
    /// <summary>
    /// The type-query overloads answer from the static pointer type alone. Array, record and
    /// primitive types return true for their own query, while the ArTypeBaseObject overloads
    /// further down return false. self is never read.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsArrayType(dsAr21.ArArrayType* self)
    {
        bool result;
        
        result = true;
        return result;
    }
    
    /// <summary>
    /// Boolean types always count as primitive.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsPrimitiveType(dsAr21.ArBooleanType* self)
    {
        bool result;
        
        result = true;
        return result;
    }
    
    /// <summary>
    /// Integer types always count as primitive; their numeric bounds come from GetValueRange below.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsPrimitiveType(dsAr21.ArIntegerType* self)
    {
        bool result;
        
        result = true;
        return result;
    }
    
    /// <summary>
    /// Writes the inclusive numeric bounds for a base-type kind through the two out pointers. It
    /// returns true when the kind has a range the code knows. Both pointers are written
    /// unconditionally, so neither may be null.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool GetValueRange(dsAr21.ArIntegerType* self, dsddapi.BaseTypeEnum enumValue, double* rResultMin, double* rResultMax)
    {
        bool result;
        
        // The result starts true and is cleared only by the group of kinds listed near the end of
        // the switch.
        result = true;
        *((double*)rResultMax) = 0.0;
        *((double*)rResultMin) = 0.0;
        // Both outputs are zeroed before the switch, so a kind with no range, or any value
        // matching no case, leaves 0..0. Example: Int16 writes max 32767 and min -32768 and
        // returns true, while Float32 returns false with both bounds still 0.
        switch (enumValue)
        {
            case dsddapi.BaseTypeEnum.Int8:
                *((double*)rResultMax) = 127.0;
                *((double*)rResultMin) = -128.0;
                break;
            // Unsigned 8-bit covers 0..255.
            case dsddapi.BaseTypeEnum.UInt8:
                *((double*)rResultMax) = 255.0;
                *((double*)rResultMin) = 0.0;
                break;
            case dsddapi.BaseTypeEnum.Int16:
                *((double*)rResultMax) = 32767.0;
                *((double*)rResultMin) = -32768.0;
                break;
            case dsddapi.BaseTypeEnum.UInt16:
                *((double*)rResultMax) = 65535.0;
                *((double*)rResultMin) = 0.0;
                break;
            // Int32 and Int share the signed 32-bit range -2147483648..2147483647. Both ends are
            // exact in a double.
            case dsddapi.BaseTypeEnum.Int32:
            case dsddapi.BaseTypeEnum.Int:
                *((double*)rResultMax) = 2147483647.0;
                *((double*)rResultMin) = -2147483648.0;
                break;
            // UInt32 and UInt share 0..4294967295.
            case dsddapi.BaseTypeEnum.UInt32:
            case dsddapi.BaseTypeEnum.UInt:
                *((double*)rResultMax) = 4294967295.0;
                *((double*)rResultMin) = 0.0;
                break;
            // 64-bit integers, floating types and the non-numeric kinds get no range here. The
            // result becomes false and the zeroed outputs stay as they are.
            case dsddapi.BaseTypeEnum.Int64:
            case dsddapi.BaseTypeEnum.UInt64:
            case dsddapi.BaseTypeEnum.Float32:
            case dsddapi.BaseTypeEnum.Float64:
            case dsddapi.BaseTypeEnum.Void:
            case dsddapi.BaseTypeEnum.Pointer:
            case dsddapi.BaseTypeEnum.Struct:
            case dsddapi.BaseTypeEnum.Union:
            case dsddapi.BaseTypeEnum.Enum:
            case dsddapi.BaseTypeEnum.Bitfield:
            case dsddapi.BaseTypeEnum.Char:
            case dsddapi.BaseTypeEnum.String:
            case dsddapi.BaseTypeEnum.Function:
                result = false;
                break;
            // Bool is given the range 0..1 and keeps result true.
            case dsddapi.BaseTypeEnum.Bool:
                *((double*)rResultMax) = 1.0;
                *((double*)rResultMin) = 0.0;
                break;
        }
        
        return result;
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsPrimitiveType(dsAr21.ArRealType* self)
    {
        bool result;
        
        result = true;
        return result;
    }
    
    /// <summary>
    /// Accepts every object: obj is not inspected and the answer is always true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool Accept(dsddapi.zg* self, dsddapi.DSCDDObject* obj)
    {
        bool result;
        
        result = true;
        return result;
    }
    
    /// <summary>
    /// Stores the int result of ajcj(DDParent) in the first 4 bytes of self before aejl runs on
    /// self. Any state aejl reads from that field is therefore already set.
    /// </summary>
    internal static unsafe void Init(dsddapi.zf* self, dsddapi.DSCDDObject* DDParent)
    {
        *((int*)self) = ((int)ajcj(DDParent));
        aejl(self);
    }
    
    /// <summary>
    /// The list's first field holds its head node. NextNode views a node as a pointer to its own
    /// first field, the forward link, so Begin starts at the node after the head. End below stops
    /// at the head itself, which makes a loop from Begin until it equals End visit each node after
    /// the head once.
    /// </summary>
    internal static unsafe std.zj* Begin(std.zi* self, std.zj* resultIterator)
    {
        std.zj* result;
        
        InitIterator(resultIterator, *NextNode(*((std.zo._Node**)self)), ((std.zn*)self));
        result = resultIterator;
        return result;
    }
    
    /// <summary>
    /// Builds an iterator positioned on the head node read from the list's first field, tagged with
    /// the list pointer.
    /// </summary>
    internal static unsafe std.zj* End(std.zi* self, std.zj* resultIterator)
    {
        std.zj* result;
        
        InitIterator(resultIterator, *((std.zo._Node**)self), ((std.zn*)self));
        result = resultIterator;
        return result;
    }
    
    /// <summary>
    /// Delegates down through the zh view to zq, where the node field is set to 0. The iterator
    /// points at no node until it is initialised with one.
    /// </summary>
    internal static unsafe std.zj* InitIterator(std.zj* self)
    {
        InitIterator(((std.zh*)self));
        return self;
    }
    
    /// <summary>
    /// Reads the element through the zh view of this iterator, which hands the stored node address
    /// to aekq.
    /// </summary>
    internal static unsafe dsAr21.ArRecordElement** Dereference(std.zj* self)
    {
        dsAr21.ArRecordElement** result;
        
        result = Dereference(((std.zh*)self));
        return result;
    }
    
    /// <summary>
    /// Negates IsEqual, so it is true exactly when the two iterators hold different node addresses.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNotEqual(std.zh* self, std.zh* _Right)
    {
        int flag;
        bool result;
        
        if (!IsEqual(self, _Right))
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        result = (flag != 0);
        return result;
    }
    
    /// <summary>
    /// Delegates the whole list teardown to aeko.
    /// </summary>
    internal static unsafe void DestroyList(std.zi* self)
    {
        aeko(self);
    }
    
    /// <summary>
    /// Reinterprets the node pointer as the address of the node's first field. Reading through the
    /// result yields the next link, which Begin and Increment both rely on.
    /// </summary>
    internal static unsafe std.zo._Node** NextNode(std.zo._Node* _Pnode)
    {
        std.zo._Node** result;
        
        result = ((std.zo._Node**)_Pnode);
        return result;
    }
    
    /// <summary>
    /// The allocator carries no state, so initialisation only returns self; the copying overload
    /// below ignores other for the same reason.
    /// </summary>
    internal static unsafe std.zk* InitAllocator(std.zk* self)
    {
        return self;
    }
    
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.zk* InitAllocator(std.zk* self, std.zk* other)
    {
        return self;
    }
    
    /// <summary>
    /// Passes node and list down to the zh and zq layers. The node address ends up in the
    /// iterator's first 8 bytes, where IsEqual and Increment read it.
    /// </summary>
    internal static unsafe std.zj* InitIterator(std.zj* self, std.zo._Node* _Pnode, std.zn* _Plist)
    {
        InitIterator(((std.zh*)self), _Pnode, _Plist);
        return self;
    }
    
    /// <summary>
    /// Advances through the zh layer, which follows the current node's forward link.
    /// </summary>
    internal static unsafe std.zj* Increment(std.zj* self)
    {
        std.zj* result;
        
        Increment(((std.zh*)self));
        result = self;
        return result;
    }
    
    internal static unsafe std.zh* InitIterator(std.zh* self)
    {
        InitIterator(((std.zq*)self));
        return self;
    }
    
    /// <summary>
    /// Hands the node address held in the first 8 bytes to aekq and returns the element pointer it
    /// yields.
    /// </summary>
    internal static unsafe dsAr21.ArRecordElement** Dereference(std.zh* self)
    {
        dsAr21.ArRecordElement** result;
        
        result = aekq(*((long*)self));
        return result;
    }
    
    /// <summary>
    /// Equality compares only the stored node addresses. The list pointer registered through zib
    /// plays no part, so two iterators on the same node compare equal.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsEqual(std.zh* self, std.zh* _Right)
    {
        int flag;
        bool result;
        
        if ((*((long*)self)) == (*((long*)_Right)))
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        result = (flag != 0);
        return result;
    }
    
    /// <summary>
    /// Frees the node with delete. The count argument is not read.
    /// </summary>
    internal static unsafe void Deallocate(std.zp* self, std.zo._Node* _Ptr, ulong __unnamed001)
    {
        delete(((void*)_Ptr));
    }
    
    /// <summary>
    /// Requests storage for _Count nodes from aela, passing 0 as its second argument.
    /// </summary>
    internal static unsafe std.zo._Node* Allocate(std.zp* self, ulong _Count)
    {
        std.zo._Node* result;
        
        result = aela(_Count, ((long)0L));
        return result;
    }
    
    /// <summary>
    /// Forwards the node and list to the zq layer, which records both.
    /// </summary>
    internal static unsafe std.zh* InitIterator(std.zh* self, std.zo._Node* _Pnode, std.zn* _Plist)
    {
        InitIterator(((std.zq*)self), _Pnode, _Plist);
        return self;
    }
    
    /// <summary>
    /// Replaces the current node with its forward link. The current node must be non-null, since
    /// NextNode and the read through its result dereference it.
    /// </summary>
    internal static unsafe std.zh* Increment(std.zh* self)
    {
        std.zh* result;
        
        *((std.zo._Node**)self) = *NextNode(*((std.zo._Node**)self));
        result = self;
        return result;
    }
    
    /// <summary>
    /// Sets the node field to 0, giving an iterator that points at no node.
    /// </summary>
    internal static unsafe std.zq* InitIterator(std.zq* self)
    {
        *((long*)self) = ((long)0L);
        return self;
    }
    
    /// <summary>
    /// Returns the raw node address stored in the iterator's first 8 bytes.
    /// </summary>
    internal static unsafe std.zo._Node* GetNode(std.zq* self)
    {
        std.zo._Node* result;
        
        result = (std.zo._Node*)(*((long*)self));
        return result;
    }
    
    /// <summary>
    /// Stores the node first, then passes the list pointer to zib through the iterator-base view of
    /// the same object.
    /// </summary>
    internal static unsafe std.zq* InitIterator(std.zq* self, std.zo._Node* _Pnode, std.zn* _Plist)
    {
        *((std.zo._Node**)self) = _Pnode;
        zib(((std._Iterator_base0*)self), ((void*)_Plist));
        return self;
    }
    
    /// <summary>
    /// Passes the list, the caller's result slot, the position (by value) and the forwarded value
    /// pointer to aeld, then returns that same slot. The caller owns the storage that receives the
    /// resulting iterator.
    /// </summary>
    internal static unsafe std.zj* Insert(std.zi* self, std.zj* resultIterator, std.zh _Where, dsAr21.ArRecordElement** _Val)
    {
        std.zj* result;
        
        aeld(self, resultIterator, _Where, Forward(_Val));
        result = resultIterator;
        return result;
    }
    
    /// <summary>
    /// Goes through Destroy to DestroyNode, which is empty, so the node's contents get no teardown
    /// here.
    /// </summary>
    internal static unsafe void TraitsDestroy(std.zp* _Alval, std.zo._Node* _Pdest)
    {
        Destroy(_Alval, _Pdest);
    }
    
    /// <summary>
    /// Rebinding from the other allocator type copies nothing, because neither side has state.
    /// </summary>
    internal static unsafe std.zp* InitAllocator(std.zp* self, std.zk* other)
    {
        return self;
    }
    
    /// <summary>
    /// Calls the empty DestroyNode overload for this node type, so the call has no effect.
    /// </summary>
    internal static unsafe void Destroy(std.zp* self, std.zo._Node* _Ptr)
    {
        DestroyNode(_Ptr);
    }
    
    /// <summary>
    /// Identity pass-through used by Insert and Construct for record elements.
    /// </summary>
    internal static unsafe dsAr21.ArRecordElement** Forward(dsAr21.ArRecordElement** _Arg)
    {
        dsAr21.ArRecordElement** result;
        
        result = _Arg;
        return result;
    }
    
    internal static unsafe void DestroyNode(std.zo._Node* _Ptr)
    {
    }
    
    /// <summary>
    /// Moves backward: the current node address goes to aekp, and the 8-byte value at the address
    /// it returns becomes the new current node.
    /// </summary>
    internal static unsafe std.zh* Decrement(std.zh* self)
    {
        std.zh* result;
        
        *((long*)self) = *((long*)aekp(*((long*)self)));
        result = self;
        return result;
    }
    
    /// <summary>
    /// Same fixed ceiling of 2^61 - 1 for the record-element allocator.
    /// </summary>
    internal static unsafe ulong MaxSize(std.zk* self)
    {
        ulong limit;
        ulong chosen;
        ulong result;
        
        limit = 2305843009213693951L;
        if (((ulong)0L) < limit)
        {
            chosen = limit;
        }
        else
        {
            chosen = ((ulong)1L);
        }
        result = chosen;
        return result;
    }
    
    /// <summary>
    /// Returns _Val unchanged.
    /// </summary>
    internal static unsafe dsAr21.ArRecordElement** AddressOf(dsAr21.ArRecordElement** _Val)
    {
        dsAr21.ArRecordElement** result;
        
        result = _Val;
        return result;
    }
    
    /// <summary>
    /// Builds a record-element slot at _Pdest by passing the allocator, the destination and the
    /// unchanged source to aeln.
    /// </summary>
    internal static unsafe void Construct(std.zk* _Alval, dsAr21.ArRecordElement** _Pdest, dsAr21.ArRecordElement** _Src)
    {
        aeln(_Alval, _Pdest, Forward(_Src));
    }
    
    /// <summary>
    /// Record types always answer true to this query.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsRecordType(dsAr21.ArRecordType* self)
    {
        bool result;
        
        result = true;
        return result;
    }
    
    /// <summary>
    /// The base type object reports false for the array, record and primitive queries. Only the
    /// derived overloads above return true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsArrayType(dsAr21.ArTypeBaseObject* self)
    {
        bool result;
        
        result = false;
        return result;
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsRecordType(dsAr21.ArTypeBaseObject* self)
    {
        bool result;
        
        result = false;
        return result;
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsPrimitiveType(dsAr21.ArTypeBaseObject* self)
    {
        bool result;
        
        result = false;
        return result;
    }
    
    /// <summary>
    /// The base object has no base type and always returns null, so any caller must handle a null
    /// result.
    /// </summary>
    internal static unsafe dsAr21.ArTypeBaseObject* GetBaseType(dsAr21.ArTypeBaseObject* self)
    {
        dsAr21.ArTypeBaseObject* result;
        
        result = null;
        return result;
    }
    
    /// <summary>
    /// Same head-node scheme as the record-element list: iteration starts at the head's forward
    /// link and ends at the head node stored in the list's first field.
    /// </summary>
    internal static unsafe std.zt* Begin(std.zs* self, std.zt* resultIterator)
    {
        std.zt* result;
        
        InitIterator(resultIterator, *NextNode(*((std.zy._Node**)self)), ((std.zx*)self));
        result = resultIterator;
        return result;
    }
    
    /// <summary>
    /// End is the head node itself, tagged with the owning list.
    /// </summary>
    internal static unsafe std.zt* End(std.zs* self, std.zt* resultIterator)
    {
        std.zt* result;
        
        InitIterator(resultIterator, *((std.zy._Node**)self), ((std.zx*)self));
        result = resultIterator;
        return result;
    }
    
    internal static unsafe std.zt* InitIterator(std.zt* self)
    {
        InitIterator(((std.zr*)self));
        return self;
    }
    
    /// <summary>
    /// Reads the mode-reference element through the zr view, which passes the node address to aenr.
    /// </summary>
    internal static unsafe dsAr21.ArDependentOnModeIRef** Dereference(std.zt* self)
    {
        dsAr21.ArDependentOnModeIRef** result;
        
        result = Dereference(((std.zr*)self));
        return result;
    }
    
    /// <summary>
    /// True when the two iterators hold different node addresses, as the negation of IsEqual.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNotEqual(std.zr* self, std.zr* _Right)
    {
        int flag;
        bool result;
        
        if (!IsEqual(self, _Right))
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        result = (flag != 0);
        return result;
    }
    
    /// <summary>
    /// Delegates list teardown to aenp.
    /// </summary>
    internal static unsafe void DestroyList(std.zs* self)
    {
        aenp(self);
    }
    
    /// <summary>
    /// Views the node as the address of its forward-link field, exactly as the other NextNode
    /// overloads do.
    /// </summary>
    internal static unsafe std.zy._Node** NextNode(std.zy._Node* _Pnode)
    {
        std.zy._Node** result;
        
        result = ((std.zy._Node**)_Pnode);
        return result;
    }
    
    internal static unsafe std.zu* InitAllocator(std.zu* self)
    {
        return self;
    }
    
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.zu* InitAllocator(std.zu* self, std.zu* other)
    {
        return self;
    }
    
    /// <summary>
    /// Passes the node and list down through zr to the aaa layer, which stores the node and
    /// registers the list with zib.
    /// </summary>
    internal static unsafe std.zt* InitIterator(std.zt* self, std.zy._Node* _Pnode, std.zx* _Plist)
    {
        InitIterator(((std.zr*)self), _Pnode, _Plist);
        return self;
    }
    
    /// <summary>
    /// Advances via the zr layer to the current node's forward link.
    /// </summary>
    internal static unsafe std.zt* Increment(std.zt* self)
    {
        std.zt* result;
        
        Increment(((std.zr*)self));
        result = self;
        return result;
    }
    
    /// <summary>
    /// Clears the node field through the aaa layer, leaving the iterator unpositioned.
    /// </summary>
    internal static unsafe std.zr* InitIterator(std.zr* self)
    {
        InitIterator(((std.aaa*)self));
        return self;
    }
    
    /// <summary>
    /// Hands the stored node address to aenr to reach the element slot.
    /// </summary>
    internal static unsafe dsAr21.ArDependentOnModeIRef** Dereference(std.zr* self)
    {
        dsAr21.ArDependentOnModeIRef** result;
        
        result = aenr(*((long*)self));
        return result;
    }
    
    /// <summary>
    /// Compares the node addresses in the first 8 bytes only.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsEqual(std.zr* self, std.zr* _Right)
    {
        int flag;
        bool result;
        
        if ((*((long*)self)) == (*((long*)_Right)))
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        result = (flag != 0);
        return result;
    }
    
    /// <summary>
    /// Frees the node with delete; the count is ignored.
    /// </summary>
    internal static unsafe void Deallocate(std.zz* self, std.zy._Node* _Ptr, ulong __unnamed001)
    {
        delete(((void*)_Ptr));
    }
    
    /// <summary>
    /// Requests _Count nodes from aeod with 0 as the second argument.
    /// </summary>
    internal static unsafe std.zy._Node* Allocate(std.zz* self, ulong _Count)
    {
        std.zy._Node* result;
        
        result = aeod(_Count, ((long)0L));
        return result;
    }
    
    internal static unsafe std.zr* InitIterator(std.zr* self, std.zy._Node* _Pnode, std.zx* _Plist)
    {
        InitIterator(((std.aaa*)self), _Pnode, _Plist);
        return self;
    }
    
    /// <summary>
    /// Replaces the current node with its forward link; a null current node must not be advanced.
    /// </summary>
    internal static unsafe std.zr* Increment(std.zr* self)
    {
        std.zr* result;
        
        *((std.zy._Node**)self) = *NextNode(*((std.zy._Node**)self));
        result = self;
        return result;
    }
    
    /// <summary>
    /// Sets the node field to 0.
    /// </summary>
    internal static unsafe std.aaa* InitIterator(std.aaa* self)
    {
        *((long*)self) = ((long)0L);
        return self;
    }
    
    internal static unsafe std.zy._Node* GetNode(std.aaa* self)
    {
        std.zy._Node* result;
        
        result = (std.zy._Node*)(*((long*)self));
        return result;
    }
    
    /// <summary>
    /// Stores the node before registering the list with zib, mirroring the record-element iterator.
    /// </summary>
    internal static unsafe std.aaa* InitIterator(std.aaa* self, std.zy._Node* _Pnode, std.zx* _Plist)
    {
        *((std.zy._Node**)self) = _Pnode;
        zib(((std._Iterator_base0*)self), ((void*)_Plist));
        return self;
    }
    
    /// <summary>
    /// Inserts through aeoi and returns the caller-supplied result slot it filled.
    /// </summary>
    internal static unsafe std.zt* Insert(std.zs* self, std.zt* resultIterator, std.zr _Where, dsAr21.ArDependentOnModeIRef** _Val)
    {
        std.zt* result;
        
        aeoi(self, resultIterator, _Where, Forward(_Val));
        result = resultIterator;
        return result;
    }
    
    /// <summary>
    /// Reaches the empty DestroyNode for this node type, so no element teardown happens.
    /// </summary>
    internal static unsafe void TraitsDestroy(std.zz* _Alval, std.zy._Node* _Pdest)
    {
        Destroy(_Alval, _Pdest);
    }
    
    internal static unsafe std.zz* InitAllocator(std.zz* self, std.zu* other)
    {
        return self;
    }
    
    internal static unsafe void Destroy(std.zz* self, std.zy._Node* _Ptr)
    {
        DestroyNode(_Ptr);
    }
    
    /// <summary>
    /// Accepts every dependency; the argument is not inspected.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool Accept(dsddapi.aac* self, dsddapi.DSCDDModeDisablingDependency* dependency)
    {
        bool result;
        
        result = true;
        return result;
    }
    
    /// <summary>
    /// Same order as the other Init: store the int from ajcj(DDParent) in the first 4 bytes, then
    /// run aeol on self.
    /// </summary>
    internal static unsafe void Init(dsddapi.aab* self, dsddapi.DSCDDObject* DDParent)
    {
        *((int*)self) = ((int)ajcj(DDParent));
        aeol(self);
    }
    
    internal static unsafe dsAr21.ArDependentOnModeIRef** Forward(dsAr21.ArDependentOnModeIRef** _Arg)
    {
        dsAr21.ArDependentOnModeIRef** result;
        
        result = _Arg;
        return result;
    }
    
    internal static unsafe void DestroyNode(std.zy._Node* _Ptr)
    {
    }
    
    /// <summary>
    /// Steps backward by replacing the node with the value at the address aenq returns.
    /// </summary>
    internal static unsafe std.zr* Decrement(std.zr* self)
    {
        std.zr* result;
        
        *((long*)self) = *((long*)aenq(*((long*)self)));
        result = self;
        return result;
    }
    
    /// <summary>
    /// Same fixed ceiling of 2^61 - 1.
    /// </summary>
    internal static unsafe ulong MaxSize(std.zu* self)
    {
        ulong limit;
        ulong chosen;
        ulong result;
        
        limit = 2305843009213693951L;
        if (((ulong)0L) < limit)
        {
            chosen = limit;
        }
        else
        {
            chosen = ((ulong)1L);
        }
        result = chosen;
        return result;
    }
    
    internal static unsafe dsAr21.ArDependentOnModeIRef** AddressOf(dsAr21.ArDependentOnModeIRef** _Val)
    {
        dsAr21.ArDependentOnModeIRef** result;
        
        result = _Val;
        return result;
    }
    
    /// <summary>
    /// Builds the slot at _Pdest via aeot with the unchanged source pointer.
    /// </summary>
    internal static unsafe void Construct(std.zu* _Alval, dsAr21.ArDependentOnModeIRef** _Pdest, dsAr21.ArDependentOnModeIRef** _Src)
    {
        aeot(_Alval, _Pdest, Forward(_Src));
    }
    
    /// <summary>
    /// Writes newValue into the slot whose address aept returns for key. Any pointer already there
    /// is overwritten, not released.
    /// </summary>
    internal static unsafe void SetAt(aae* self, uint key, dsAr21.ArModeDeclaration* newValue)
    {
        *((dsAr21.ArModeDeclaration**)(aept(self, key))) = newValue;
    }
    
    /// <summary>
    /// The association starts with its key-value pair, so initialising the pair at the same address
    /// sets the key.
    /// </summary>
    internal static unsafe aae.CAssoc* InitAssoc(aae.CAssoc* self, uint key)
    {
        InitPair(((aae.CPair*)self), key);
        return self;
    }
    
    /// <summary>
    /// Stores the key as an int through an unchecked cast, keeping its bits. For example, key
    /// 4294967295 is stored as -1.
    /// </summary>
    internal static unsafe aae.CPair* InitPair(aae.CPair* self, uint keyval)
    {
        *((int*)self) = ((int)keyval);
        return self;
    }
    
    /// <summary>
    /// Saving delegates to the tag-and-value view of this reference, and the result of ahvw is
    /// returned as is.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool Save(dsAr21.ArModeDeclarationGroupPrototypeRef* self, DdCDomDocumentBuilder* theBuilder)
    {
        bool result;
        
        result = ahvw(((dsAr21.ArTagAndValue*)self), theBuilder);
        return result;
    }
    
    /// <summary>
    /// Validation is likewise the tag-and-value check performed by ahvz.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool Validate(dsAr21.ArModeDeclarationGroupPrototypeRef* self)
    {
        bool result;
        
        result = ahvz(((dsAr21.ArTagAndValue*)self));
        return result;
    }
    
    /// <summary>
    /// Always reports invalid, whatever self holds.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool Validate(dsAr21.ArImplementationDependencies* self)
    {
        bool result;
        
        result = false;
        return result;
    }
    
    /// <summary>
    /// Runs aesg on self, then frees the memory only if bit 0 of flags is set. flags 1 destroys and
    /// frees, while flags 0 only destroys.
    /// </summary>
    internal static unsafe void* DeletingDestructor(std.ic* self, uint flags)
    {
        void* result;
        
        aesg(self);
        if (0L != (flags & 1L))
        {
            delete(((void*)self));
        }
        // The address is returned even after a free. A caller that passed bit 0 must not
        // dereference it.
        result = ((void*)self);
        return result;
    }
    
    /// <summary>
    /// The first 8 bytes of self hold the base address of an array of 40-byte entries. For example,
    /// _Pos 3 yields base + 120. _Pos must be within the populated entries, because no count is
    /// consulted.
    /// </summary>
    internal static unsafe DdSCatalogEntry* ElementAt(std.ic* self, ulong _Pos)
    {
        DdSCatalogEntry* result;
        
        result = ((DdSCatalogEntry*)((*((long*)self)) + (long)(_Pos * 40UL)));
        return result;
    }
    
    /// <summary>
    /// Returns true without writing anything through theBuilder.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool Save(dsAr21.ArElements* self, DdCDomDocumentBuilder* theBuilder)
    {
        bool result;
        
        result = true;
        return result;
    }
    
    /// <summary>
    /// Always valid; self is not read.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool Validate(dsAr21.ArElements* self)
    {
        bool result;
        
        result = true;
        return result;
    }
    
    /// <summary>
    /// Reports success without emitting anything for the package.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool Save(dsAr21.ArPackage* self, DdCDomDocumentBuilder* theBuilder)
    {
        bool result;
        
        result = true;
        return result;
    }
    
    /// <summary>
    /// Reports success; the success flag is never changed before it is returned.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool Save(dsAr21.ArTopLevelPackages* self, DdCDomDocumentBuilder* theBuilder)
    {
        bool success;
        bool result;
        
        success = true;
        result = success;
        return result;
    }
    
    /// <summary>
    /// End is the head node from the list's first field, tagged with the list.
    /// </summary>
    internal static unsafe std.aal* End(std.aak* self, std.aal* resultIterator)
    {
        std.aal* result;
        
        InitIterator(resultIterator, *((std.aao._Node**)self), ((std.aan*)self));
        result = resultIterator;
        return result;
    }
    
    /// <summary>
    /// Begin is the head's forward link, so an empty range is one where that link leads straight
    /// back to the head.
    /// </summary>
    internal static unsafe std.aal* Begin(std.aak* self, std.aal* resultIterator)
    {
        std.aal* result;
        
        InitIterator(resultIterator, *NextNode(*((std.aao._Node**)self)), ((std.aan*)self));
        result = resultIterator;
        return result;
    }
    
    /// <summary>
    /// Delegates package-list teardown to aeul.
    /// </summary>
    internal static unsafe void DestroyList(std.aak* self)
    {
        aeul(self);
    }
    
    internal static unsafe std.aam* InitAllocator(std.aam* self)
    {
        return self;
    }
    
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.aam* InitAllocator(std.aam* self, std.aam* other)
    {
        return self;
    }
    
    /// <summary>
    /// Passes node and list down through aaj to aaq, which stores the node and registers the list.
    /// </summary>
    internal static unsafe std.aal* InitIterator(std.aal* self, std.aao._Node* _Pnode, std.aan* _Plist)
    {
        InitIterator(((std.aaj*)self), _Pnode, _Plist);
        return self;
    }
    
    /// <summary>
    /// Reads the package pointer slot through the aaj view, which calls aeuv with the node address.
    /// </summary>
    internal static unsafe dsAr21.ArPackage** Dereference(std.aal* self)
    {
        dsAr21.ArPackage** result;
        
        result = Dereference(((std.aaj*)self));
        return result;
    }
    
    /// <summary>
    /// Returns the node's forward-link field address, as the other NextNode overloads do.
    /// </summary>
    internal static unsafe std.aao._Node** NextNode(std.aao._Node* _Pnode)
    {
        std.aao._Node** result;
        
        result = ((std.aao._Node**)_Pnode);
        return result;
    }
    
    /// <summary>
    /// Frees the node with delete, ignoring the count.
    /// </summary>
    internal static unsafe void Deallocate(std.aap* self, std.aao._Node* _Ptr, ulong __unnamed001)
    {
        delete(((void*)_Ptr));
    }
    
    /// <summary>
    /// Obtains storage for _Count nodes from aeva with 0 as the second argument.
    /// </summary>
    internal static unsafe std.aao._Node* Allocate(std.aap* self, ulong _Count)
    {
        std.aao._Node* result;
        
        result = aeva(_Count, ((long)0L));
        return result;
    }
    
    internal static unsafe std.aaj* InitIterator(std.aaj* self, std.aao._Node* _Pnode, std.aan* _Plist)
    {
        InitIterator(((std.aaq*)self), _Pnode, _Plist);
        return self;
    }
    
    /// <summary>
    /// Passes the node address in the first 8 bytes to aeuv.
    /// </summary>
    internal static unsafe dsAr21.ArPackage** Dereference(std.aaj* self)
    {
        dsAr21.ArPackage** result;
        
        result = aeuv(*((long*)self));
        return result;
    }
    
    internal static unsafe std.aao._Node* GetNode(std.aaq* self)
    {
        std.aao._Node* result;
        
        result = (std.aao._Node*)(*((long*)self));
        return result;
    }
    
    /// <summary>
    /// Replaces the current node with its forward link; the current node must be non-null.
    /// </summary>
    internal static unsafe std.aaj* Increment(std.aaj* self)
    {
        std.aaj* result;
        
        *((std.aao._Node**)self) = *NextNode(*((std.aao._Node**)self));
        result = self;
        return result;
    }
    
    /// <summary>
    /// Stores the node, then registers the list pointer with zib.
    /// </summary>
    internal static unsafe std.aaq* InitIterator(std.aaq* self, std.aao._Node* _Pnode, std.aan* _Plist)
    {
        *((std.aao._Node**)self) = _Pnode;
        zib(((std._Iterator_base0*)self), ((void*)_Plist));
        return self;
    }
    
    /// <summary>
    /// Inserts through aevd and hands back the caller's result slot.
    /// </summary>
    internal static unsafe std.aal* Insert(std.aak* self, std.aal* resultIterator, std.aaj _Where, dsAr21.ArPackage** _Val)
    {
        std.aal* result;
        
        aevd(self, resultIterator, _Where, Forward(_Val));
        result = resultIterator;
        return result;
    }
    
    /// <summary>
    /// Leads to the empty DestroyNode for package nodes, so the call does nothing to the node.
    /// </summary>
    internal static unsafe void TraitsDestroy(std.aap* _Alval, std.aao._Node* _Pdest)
    {
        Destroy(_Alval, _Pdest);
    }
    
    internal static unsafe std.aap* InitAllocator(std.aap* self, std.aam* other)
    {
        return self;
    }
    
    internal static unsafe void Destroy(std.aap* self, std.aao._Node* _Ptr)
    {
        DestroyNode(_Ptr);
    }
    
    internal static unsafe dsAr21.ArPackage** Forward(dsAr21.ArPackage** _Arg)
    {
        dsAr21.ArPackage** result;
        
        result = _Arg;
        return result;
    }
    
    internal static unsafe void DestroyNode(std.aao._Node* _Ptr)
    {
    }
    
    /// <summary>
    /// Steps backward by taking the value at the address aeun returns for the current node.
    /// </summary>
    internal static unsafe std.aaj* Decrement(std.aaj* self)
    {
        std.aaj* result;
        
        *((long*)self) = *((long*)aeun(*((long*)self)));
        result = self;
        return result;
    }
    
    /// <summary>
    /// Same fixed ceiling of 2^61 - 1 for the package allocator.
    /// </summary>
    internal static unsafe ulong MaxSize(std.aam* self)
    {
        ulong limit;
        ulong chosen;
        ulong result;
        
        limit = 2305843009213693951L;
        if (((ulong)0L) < limit)
        {
            chosen = limit;
        }
        else
        {
            chosen = ((ulong)1L);
        }
        result = chosen;
        return result;
    }
    
    internal static unsafe dsAr21.ArPackage** AddressOf(dsAr21.ArPackage** _Val)
    {
        dsAr21.ArPackage** result;
        
        result = _Val;
        return result;
    }
    
    /// <summary>
    /// Builds the package slot at _Pdest through aevn with the unchanged source.
    /// </summary>
    internal static unsafe void Construct(std.aam* _Alval, dsAr21.ArPackage** _Pdest, dsAr21.ArPackage** _Src)
    {
        aevn(_Alval, _Pdest, Forward(_Src));
    }
    
    /// <summary>
    /// Forwards the name, code and constraint kind to aewt. It adds 4294967295U, which is
    /// uint.MaxValue, as a fifth argument.
    /// </summary>
    internal static unsafe void InitShortName(dsAr21.ArShortName* self, ATL.bs* pszName, ATL.bs* pszCode, dsAr21.tagEShortNameConstraints eKind)
    {
        aewt(self, pszName, pszCode, eKind, 4294967295U);
    }
    
    /// <summary>
    /// Stores the value through the tag-and-value view of the short name.
    /// </summary>
    internal static unsafe void SetValue(dsAr21.ArShortName* self, ATL.bs* rValue)
    {
        ahvp(((dsAr21.ArTagAndValue*)self), rValue);
    }
    
    /// <summary>
    /// Casts both sbyte codes to char before calling ajfh. The replacement count ajfh returns is
    /// kept in a local that is never read.
    /// </summary>
    internal static unsafe void ReplaceChar(ATL.bs* pszName, sbyte searchChar, sbyte replaceChar)
    {
        int replaced;
        
        replaced = ajfh(pszName, ((char)searchChar), ((char)replaceChar));
    }
    
    /// <summary>
    /// Rewrites the name in place through a fixed sequence of single-code replacements. None of the
    /// replacement codes (95, 97, 117, 111, 65, 85, 79) appears as a search code in the list. No
    /// call can therefore create a character that a later call would change again, so the order of
    /// the calls does not affect the result.
    /// </summary>
    internal static unsafe void SanitizeName(ATL.bs* pszName)
    {
        ReplaceChar(pszName, 46, 95);
        ReplaceChar(pszName, 32, 95);
        ReplaceChar(pszName, 35, 95);
        ReplaceChar(pszName, 40, 95);
        ReplaceChar(pszName, 41, 95);
        ReplaceChar(pszName, 92, 95);
        ReplaceChar(pszName, 47, 95);
        ReplaceChar(pszName, 91, 95);
        ReplaceChar(pszName, 93, 95);
        ReplaceChar(pszName, 33, 95);
        ReplaceChar(pszName, 124, 95);
        ReplaceChar(pszName, 36, 95);
        // The six negative codes map to other letters rather than to code 95. Being sbyte values,
        // they pass through the char cast in ReplaceChar.
        ReplaceChar(pszName, -28, 97);
        ReplaceChar(pszName, -4, 117);
        ReplaceChar(pszName, -10, 111);
        ReplaceChar(pszName, -60, 65);
        ReplaceChar(pszName, -36, 85);
        ReplaceChar(pszName, -42, 79);
        // The last two entries also map to code 95, so their position after the letter mappings
        // has no effect on the outcome.
        ReplaceChar(pszName, 45, 95);
        ReplaceChar(pszName, 43, 95);
    }
    
    /// <summary>
    /// Same head-node scheme for the ArSD list: start at the head's forward link, stop at the head.
    /// </summary>
    internal static unsafe std.aat* Begin(std.aas* self, std.aat* resultIterator)
    {
        std.aat* result;
        
        InitIterator(resultIterator, *NextNode(*((std.aay._Node**)self)), ((std.aax*)self));
        result = resultIterator;
        return result;
    }
    
    /// <summary>
    /// End is the head node read from the list's first field.
    /// </summary>
    internal static unsafe std.aat* End(std.aas* self, std.aat* resultIterator)
    {
        std.aat* result;
        
        InitIterator(resultIterator, *((std.aay._Node**)self), ((std.aax*)self));
        result = resultIterator;
        return result;
    }
    
    internal static unsafe std.aat* InitIterator(std.aat* self)
    {
        InitIterator(((std.aar*)self));
        return self;
    }
    
    /// <summary>
    /// Reads the ArSD slot through the aar view, which calls afae with the node address.
    /// </summary>
    internal static unsafe dsAr21.ArSD** Dereference(std.aat* self)
    {
        dsAr21.ArSD** result;
        
        result = Dereference(((std.aar*)self));
        return result;
    }
    
    /// <summary>
    /// True when the two iterators hold different node addresses.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNotEqual(std.aar* self, std.aar* _Right)
    {
        int flag;
        bool result;
        
        if (!IsEqual(self, _Right))
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        result = (flag != 0);
        return result;
    }
    
    /// <summary>
    /// Delegates teardown of this list to afac.
    /// </summary>
    internal static unsafe void DestroyList(std.aas* self)
    {
        afac(self);
    }
    
    internal static unsafe std.aay._Node** NextNode(std.aay._Node* _Pnode)
    {
        std.aay._Node** result;
        
        result = ((std.aay._Node**)_Pnode);
        return result;
    }
    
    internal static unsafe std.aau* InitAllocator(std.aau* self)
    {
        return self;
    }
    
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.aau* InitAllocator(std.aau* self, std.aau* other)
    {
        return self;
    }
    
    /// <summary>
    /// Unlike the other iterator families, this one initialises through aezy directly on the aar
    /// view instead of through a same-named overload.
    /// </summary>
    internal static unsafe std.aat* InitIterator(std.aat* self, std.aay._Node* _Pnode, std.aax* _Plist)
    {
        aezy(((std.aar*)self), _Pnode, _Plist);
        return self;
    }
    
    /// <summary>
    /// Advancing is delegated to afai on the aar view; self is returned for chaining.
    /// </summary>
    internal static unsafe std.aat* Increment(std.aat* self)
    {
        std.aat* result;
        
        afai(((std.aar*)self));
        result = self;
        return result;
    }
    
    /// <summary>
    /// Clearing is delegated to afaj on the aba view of the same object.
    /// </summary>
    internal static unsafe std.aar* InitIterator(std.aar* self)
    {
        afaj(((std.aba*)self));
        return self;
    }
    
    /// <summary>
    /// Passes the node address stored in the first 8 bytes to afae and returns the element slot.
    /// </summary>
    internal static unsafe dsAr21.ArSD** Dereference(std.aar* self)
    {
        dsAr21.ArSD** result;
        
        result = afae(*((long*)self));
        return result;
    }
    
    /// <summary>
    /// Equality compares only the stored node addresses.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsEqual(std.aar* self, std.aar* _Right)
    {
        int flag;
        bool result;
        
        if ((*((long*)self)) == (*((long*)_Right)))
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        result = (flag != 0);
        return result;
    }
    
    /// <summary>
    /// Releases the node with delete; the count is not used.
    /// </summary>
    internal static unsafe void Deallocate(std.aaz* self, std.aay._Node* _Ptr, ulong __unnamed001)
    {
        delete(((void*)_Ptr));
    }
    
    /// <summary>
    /// Obtains storage for _Count nodes from afan with 0 as the second argument.
    /// </summary>
    internal static unsafe std.aay._Node* Allocate(std.aaz* self, ulong _Count)
    {
        std.aay._Node* result;
        
        result = afan(_Count, ((long)0L));
        return result;
    }
}

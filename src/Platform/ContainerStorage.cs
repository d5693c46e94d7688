// Storage growth shared by the std::vector instantiations (begin, end and capacity end at offsets
// 0, 4 and 8) and the boost::shared_ptr element copy (object pointer at 0, count block at 4 whose
// use count sits at offset 4).
using System;
using System.Threading;

internal partial class Module1
{
    /// <summary>
    /// vector::_Reserve(count): makes room for count more elements. The capacity grows by half
    /// (or to exactly what is needed when that is more); a size past maxSize is a length error.
    /// Elements are moved by their bytes into the new block and the old block is freed.
    /// </summary>
    internal static unsafe void VectorStorageReserveMore(void* vector, uint count, uint elemSize, uint maxSize)
    {
        int* v = (int*)vector;
        uint size = (uint)(v[1] - v[0]) / elemSize;
        uint capacity = (uint)(v[2] - v[0]) / elemSize;
        if (capacity - size >= count)
        {
            return;
        }
        if (maxSize - size < count)
        {
            throw new InvalidOperationException("vector<T> too long");
        }
        uint need = size + count;
        uint grown = maxSize - capacity / 2 < capacity ? 0u : capacity + capacity / 2;
        VectorStorageReallocate(v, grown < need ? need : grown, elemSize, maxSize);
    }

    /// <summary>vector::reserve: moves the elements into a block of newCapacity elements.</summary>
    internal static unsafe void VectorStorageReallocate(int* v, uint newCapacity, uint elemSize, uint maxSize)
    {
        if (newCapacity > maxSize)
        {
            ayta();
        }
        uint bytes = (uint)(v[1] - v[0]);
        byte* block = (byte*)@new(newCapacity * elemSize);
        if (block == null)
        {
            ayta();
        }
        if (bytes != 0)
        {
            Buffer.MemoryCopy((void*)v[0], block, bytes, bytes);
        }
        if (v[0] != 0)
        {
            delete((void*)v[0]);
        }
        v[0] = (int)block;
        v[1] = (int)(block + bytes);
        v[2] = (int)(block + newCapacity * elemSize);
    }

    /// <summary>
    /// First half of vector::_Insert_n: opens a gap of count raw element slots at where (growing
    /// the storage if needed) and returns the gap's address. A value pointer into the vector is
    /// carried along to wherever its element now lives.
    /// </summary>
    internal static unsafe byte* VectorStorageOpenGap(void* vector, byte* where, uint count, uint elemSize, uint maxSize, ref byte* value)
    {
        int* v = (int*)vector;
        uint offset = (uint)((int)where - v[0]);
        int valueOffset = -1;
        if ((uint)value >= (uint)v[0] && (uint)value < (uint)v[1])
        {
            valueOffset = (int)value - v[0];
            if ((uint)valueOffset >= offset)
            {
                valueOffset += (int)(count * elemSize);
            }
        }
        if (count == 0)
        {
            return where;
        }
        VectorStorageReserveMore(vector, count, elemSize, maxSize);
        byte* gap = (byte*)(v[0] + (int)offset);
        uint tail = (uint)(v[1] - (int)gap);
        if (tail != 0)
        {
            Buffer.MemoryCopy(gap, gap + count * elemSize, tail, tail);
        }
        v[1] += (int)(count * elemSize);
        if (valueOffset >= 0)
        {
            value = (byte*)(v[0] + valueOffset);
        }
        return gap;
    }

    /// <summary>shared_ptr copy into raw storage: both words copied, the use count raised.</summary>
    internal static unsafe void SharedPtrCopyConstruct(void* target, void* source)
    {
        int counter = ((int*)source)[1];
        if (counter != 0)
        {
            Interlocked.Increment(ref ((int*)counter)[1]);
        }
        ((int*)target)[0] = ((int*)source)[0];
        ((int*)target)[1] = counter;
    }

    /// <summary>shared_ptr assignment: the new count is raised before the old one is released.</summary>
    internal static unsafe void SharedPtrAssign(void* target, void* source)
    {
        int counter = ((int*)source)[1];
        if (counter != 0)
        {
            Interlocked.Increment(ref ((int*)counter)[1]);
        }
        int old = ((int*)target)[1];
        ((int*)target)[0] = ((int*)source)[0];
        ((int*)target)[1] = counter;
        if (old != 0)
        {
            vbt((uint)old);
        }
    }
}

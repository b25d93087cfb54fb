/*
 * Implements zip archive plumbing over raw native memory: TState and TZip are untyped blocks whose
 * fields are reached through fixed byte offsets, named by the Deflate constants for the compressor
 * state. deflate picks a greedy compressor for levels up to 3 or a lazy-matching one for higher
 * levels. Both share a 15-bit hash chain through InsertHashString and send their output to
 * ct_tally and FlushDeflateBlock. Opening takes three steps: CreateZipInternal allocates a TZip,
 * InitZip clears it and copies the password, and OpenZipSource binds it to a handle, a named file
 * or memory. Callers then use an 8-byte handle tagged 2 through ZipAdd and CloseZipZ, and the
 * handle-level functions also keep their result code in lasterrorZ.
 */
using System;

internal unsafe partial class Module1
{
    /// <summary>
    /// Byte offsets of the compressor fields inside a TState block; the window, prev and head
    /// arrays sit at the last three.
    /// </summary>
    private const int DeflateLevelOffset = 4;
    private const int DeflateBlockStartOffset = 438132;
    private const int DeflateInsHOffset = 438140;
    private const int DeflatePrevLengthOffset = 438144;
    private const int DeflateStrStartOffset = 438148;
    private const int DeflateMatchStartOffset = 438152;
    private const int DeflateLookaheadOffset = 438160;
    private const int DeflateMaxLazyMatchOffset = 438168;
    private const int DeflateNiceMatchOffset = 438176;
    private const int DeflateWindowOffset = 110448;
    private const int DeflatePrevOffset = 175984;
    private const int DeflateHeadOffset = 307056;

    /// <summary>
    /// Rolls the byte at position + 2 into the running hash, saves the old chain head in prev at
    /// position &amp; 32767, and makes the current string start the new head; callers always pass
    /// *strStart as position. Example: with insH 1 and a next byte of 65, the hash becomes (65 ^
    /// 32) &amp; 32767 = 97. The returned old head is the match candidate, and 0 means there is
    /// none.
    /// </summary>
    private static uint InsertHashString(byte* s, int position)
    {
        int* insH = (int*)(s + DeflateInsHOffset);
        int* head = (int*)(s + DeflateHeadOffset);
        int* prev = (int*)(s + DeflatePrevOffset);
        *insH = (s[DeflateWindowOffset + position + 2] ^ (*insH << 5)) & 32767;
        uint matchHead = (uint)head[*insH];
        prev[position & 32767] = (int)matchHead;
        head[*insH] = *(int*)(s + DeflateStrStartOffset);
        return matchHead;
    }

    /// <summary>
    /// Sends the bytes from blockStart up to strStart to flush_block; a negative blockStart passes
    /// a null block pointer with the same length arithmetic, and eof is passed through.
    /// </summary>
    private static uint FlushDeflateBlock(TState* state, int eof)
    {
        byte* s = (byte*)state;
        int blockStart = *(int*)(s + DeflateBlockStartOffset);
        sbyte* block = blockStart >= 0 ? (sbyte*)(s + DeflateWindowOffset + blockStart) : null;
        return flush_block(state, block, (uint)(*(int*)(s + DeflateStrStartOffset) - blockStart), eof);
    }

    /// <summary>
    /// Greedy compression for levels 3 and below: each match found is emitted at once, without
    /// checking whether the next position starts a better one.
    /// </summary>
    internal static uint deflate_fast(TState* state)
    {
        byte* s = (byte*)state;
        int* strStart = (int*)(s + DeflateStrStartOffset);
        int* lookahead = (int*)(s + DeflateLookaheadOffset);
        int* matchStart = (int*)(s + DeflateMatchStartOffset);
        int* niceMatch = (int*)(s + DeflateNiceMatchOffset);
        int* maxLazyMatch = (int*)(s + DeflateMaxLazyMatchOffset);
        int* blockStart = (int*)(s + DeflateBlockStartOffset);
        int* insH = (int*)(s + DeflateInsHOffset);
        uint hashHead = 0u;
        uint matchLength = 0u;
        *(int*)(s + DeflatePrevLengthOffset) = 2;
        while (*lookahead != 0)
        {
            // Hashing needs at least 3 bytes, because the hash reads position + 2.
            if ((uint)*lookahead >= 3u)
            {
                hashHead = InsertHashString(s, *strStart);
            }
            // Searches only when a candidate exists within 32506 bytes, which is 32768 - 262, the
            // lookahead margin used below; the unsigned subtraction also rejects a head that lies
            // ahead of strStart.
            if (hashHead != 0u && (uint)(*strStart - (int)hashHead) <= 32506u)
            {
                // niceMatch and the match length are both capped at the bytes still in lookahead,
                // so a match never runs past the data.
                if ((uint)*niceMatch > (uint)*lookahead)
                {
                    *niceMatch = *lookahead;
                }
                matchLength = (uint)longest_match(state, hashHead);
                if (matchLength > (uint)*lookahead)
                {
                    matchLength = (uint)*lookahead;
                }
            }
            int flush;
            if (matchLength >= 3u)
            {
                // Tallies the distance and length - 3; a 5-byte match starting 100 bytes back
                // tallies (100, 2).
                flush = ct_tally(state, *strStart - *matchStart, (int)matchLength - 3);
                *lookahead -= (int)matchLength;
                // Short matches (up to maxLazyMatch) with enough lookahead get every covered
                // position hashed. The current position is already in the chain, so the count
                // drops by one first: a 4-byte match inserts strStart+1 to +3, and the last
                // increment leaves strStart 4 further on.
                if (matchLength <= (uint)*maxLazyMatch && (uint)*lookahead >= 3u)
                {
                    matchLength--;
                    do
                    {
                        (*strStart)++;
                        hashHead = InsertHashString(s, *strStart);
                        matchLength--;
                    } while (matchLength != 0u);
                    (*strStart)++;
                }
                else
                {
                    *strStart += (int)matchLength;
                    // Long matches are skipped without hashing their positions, so the hash is
                    // reseeded from the two bytes at the new start; the next InsertHashString then
                    // adds the third.
                    matchLength = 0u;
                    int first = s[DeflateWindowOffset + *strStart];
                    *insH = first;
                    *insH = (s[DeflateWindowOffset + *strStart + 1] ^ (first << 5)) & 32767;
                }
            }
            else
            {
                // Literal: distance 0 with the byte itself, then strStart and lookahead move by
                // one.
                flush = ct_tally(state, 0, s[DeflateWindowOffset + *strStart]);
                (*lookahead)--;
                (*strStart)++;
            }
            // A nonzero ct_tally result calls for the block so far to be flushed, and the next
            // block then starts at strStart.
            if (flush != 0)
            {
                FlushDeflateBlock(state, 0);
                *blockStart = *strStart;
            }
            // Below 262 bytes of lookahead the window is refilled; the loop ends once lookahead
            // reaches 0.
            if ((uint)*lookahead < 262u)
            {
                fill_window(state);
            }
        }
        // The final flush has eof set and covers whatever remains since blockStart.
        return FlushDeflateBlock(state, 1);
    }

    /// <summary>
    /// Lazy compression for levels above 3: a match is held back one byte to see whether the next
    /// position starts a longer one.
    /// </summary>
    internal static uint deflate(TState* state)
    {
        byte* s = (byte*)state;
        if (*(int*)(s + DeflateLevelOffset) <= 3)
        {
            return deflate_fast(state);
        }
        int* strStart = (int*)(s + DeflateStrStartOffset);
        int* lookahead = (int*)(s + DeflateLookaheadOffset);
        int* matchStart = (int*)(s + DeflateMatchStartOffset);
        int* prevLength = (int*)(s + DeflatePrevLengthOffset);
        int* niceMatch = (int*)(s + DeflateNiceMatchOffset);
        int* maxLazyMatch = (int*)(s + DeflateMaxLazyMatchOffset);
        int* blockStart = (int*)(s + DeflateBlockStartOffset);
        uint hashHead = 0u;
        uint matchLength = 2u;
        int matchAvailable = 0;
        if (*lookahead != 0)
        {
            do
            {
                if ((uint)*lookahead >= 3u)
                {
                    hashHead = InsertHashString(s, *strStart);
                }
                *prevLength = (int)matchLength;
                // The last step's length and start become the previous match, and the current
                // search restarts at length 2, meaning no match.
                int prevMatch = *matchStart;
                matchLength = 2u;
                // No search takes place once the previous match reaches maxLazyMatch, so long
                // matches are accepted without looking further.
                if (hashHead != 0u && (uint)*prevLength < (uint)*maxLazyMatch && (uint)(*strStart - (int)hashHead) <= 32506u)
                {
                    if ((uint)*niceMatch > (uint)*lookahead)
                    {
                        *niceMatch = *lookahead;
                    }
                    matchLength = (uint)longest_match(state, hashHead);
                    if (matchLength > (uint)*lookahead)
                    {
                        matchLength = (uint)*lookahead;
                    }
                    // A 3-byte match more than 4096 bytes back is cut to length 2 and left to
                    // literals.
                    if (matchLength == 3u && (uint)(*strStart - *matchStart) > 4096u)
                    {
                        matchLength = 2u;
                    }
                }
                uint previous = (uint)*prevLength;
                // Emits the previous match when the current one is no longer. It began one byte
                // back, hence strStart - prevMatch - 1, and lookahead drops by previous - 1
                // because that byte was already consumed. For example, previous 5 lowers lookahead
                // by 4, the loop advances 3 and the final increment 1, giving 5 bytes with the
                // earlier step.
                if (previous >= 3u && matchLength <= previous)
                {
                    // Positions past maxInsert lack the 3 bytes a hash needs; the limit is
                    // computed before lookahead changes.
                    uint maxInsert = (uint)(*lookahead + *strStart - 3);
                    int flush = ct_tally(state, *strStart - prevMatch - 1, (int)previous - 3);
                    previous = (uint)*prevLength;
                    *lookahead += 1 - (int)previous;
                    *prevLength = (int)previous - 2;
                    do
                    {
                        (*strStart)++;
                        if ((uint)*strStart <= maxInsert)
                        {
                            hashHead = InsertHashString(s, *strStart);
                        }
                        (*prevLength)--;
                    } while (*prevLength != 0);
                    (*strStart)++;
                    // The emitted match covers the pending byte, so the next step starts with no
                    // previous match.
                    matchAvailable = 0;
                    matchLength = 2u;
                    if (flush != 0)
                    {
                        FlushDeflateBlock(state, 0);
                        *blockStart = *strStart;
                    }
                }
                else if (matchAvailable != 0)
                {
                    // A pending byte at strStart - 1 that the current position did not beat is
                    // emitted as a literal.
                    if (ct_tally(state, 0, s[DeflateWindowOffset + *strStart - 1]) != 0)
                    {
                        FlushDeflateBlock(state, 0);
                        *blockStart = *strStart;
                    }
                    (*strStart)++;
                    (*lookahead)--;
                }
                else
                {
                    // First position of a new run: nothing is emitted yet, and the byte stays
                    // pending for the next comparison.
                    matchAvailable = 1;
                    (*strStart)++;
                    (*lookahead)--;
                }
                if ((uint)*lookahead < 262u)
                {
                    fill_window(state);
                }
            } while (*lookahead != 0);
            // The last pending byte is emitted before the closing flush; any flush request from
            // ct_tally here is covered by the eof flush below.
            if (matchAvailable != 0)
            {
                ct_tally(state, 0, s[DeflateWindowOffset + *strStart - 1]);
            }
        }
        return FlushDeflateBlock(state, 1);
    }

    /// <summary>
    /// Builds the next mask byte from keys[2]: the low 16 bits with bit 1 forced on form temp, and
    /// the low byte of ((temp ^ 1) * temp) &gt;&gt; 8 is returned.
    /// </summary>
    internal static sbyte decrypt_byte(uint* keys)
    {
        uint temp = (keys[2] & 65533u) | 2u;
        return (sbyte)((temp ^ 1u) * temp >> 8);
    }

    /// <summary>
    /// The mask is taken from the keys before update_keys folds in the plaintext byte, so these two
    /// calls must stay in this order.
    /// </summary>
    internal static sbyte zencode(uint* keys, sbyte c)
    {
        int mask = decrypt_byte(keys);
        update_keys(keys, c);
        return (sbyte)(c ^ mask);
    }

    /// <summary>
    /// Clears the fields that later code tests (handles, buffers, flags and counters). A non-empty
    /// password is copied to offset 0 in a block of strlen + 1 bytes to hold the terminator; a null
    /// or empty password leaves offset 0 null.
    /// </summary>
    internal static TZip* InitZip(TZip* zip, sbyte* pwd)
    {
        byte* z = (byte*)zip;
        *(void**)z = null;
        *(void**)(z + 4) = null;
        z[8] = 0;
        *(void**)(z + 12) = null;
        *(int*)(z + 16) = 0;
        *(int*)(z + 20) = 0;
        *(int*)(z + 24) = 0;
        *(void**)(z + 32) = null;
        z[44] = 0;
        z[45] = 0;
        *(void**)(z + 60) = null;
        *(int*)(z + 68) = 0;
        *(void**)(z + 72) = null;
        *(void**)(z + 124) = null;
        if (pwd != null && *pwd != 0)
        {
            void* copy = @new(strlen(pwd) + 1u);
            *(void**)z = copy;
            strcpy((sbyte*)copy, pwd);
        }
        return zip;
    }

    /// <summary>
    /// Frees the blocks at offsets 72, 60 and 0 (the password copy) and nulls each pointer, so a
    /// second call frees nothing twice; handles are left to CloseZip.
    /// </summary>
    internal static void FreeZip(TZip* zip)
    {
        byte* z = (byte*)zip;
        if (*(void**)(z + 72) != null)
        {
            delete(*(void**)(z + 72));
        }
        *(void**)(z + 72) = null;
        if (*(void**)(z + 60) != null)
        {
            delete(*(void**)(z + 60));
        }
        *(void**)(z + 60) = null;
        if (*(void**)z != null)
        {
            delete(*(void**)z);
        }
        *(void**)z = null;
    }

    /// <summary>
    /// Any handle, mapping or buffer already set, a nonzero value at 20 or 24, or the closed flag
    /// at 44 makes this return 0x1000000. flags picks the source: 1 is an open handle, 2 a file
    /// name and 3 memory, and any other value returns 0x10000.
    /// </summary>
    internal static uint OpenZipSource(TZip* zip, void* source, uint len, uint flags)
    {
        byte* z = (byte*)zip;
        if (*(void**)(z + 4) != null || *(void**)(z + 12) != null || *(void**)(z + 32) != null
            || *(int*)(z + 24) != 0 || *(int*)(z + 20) != 0 || z[44] != 0)
        {
            return 0x1000000u;
        }
        // Caller's handle: z[8] stays 0, so CloseZip won't close it. Its current position becomes
        // the base offset at 16; when SetFilePointer returns uint.MaxValue, the source is marked
        // unseekable with base 0.
        if (flags == 1u)
        {
            *(void**)(z + 4) = source;
            z[8] = 0;
            uint offset = SetFilePointer(source, 0, null, 1u);
            bool canSeek = offset != uint.MaxValue;
            z[28] = canSeek ? (byte)1 : (byte)0;
            *(uint*)(z + 16) = canSeek ? offset : 0u;
            return 0u;
        }
        // Named file, created for writing with no sharing and replacing any existing file. z[8] =
        // 1 tells CloseZip to close this handle, and a failed open clears the handle field and
        // returns 0x200.
        if (flags == 2u)
        {
            void* file = CreateFileA((sbyte*)source, 0x40000000u, 0u, null, 2u, 0x80u, null);
            *(void**)(z + 4) = file;
            if ((IntPtr)file == new IntPtr(-1))
            {
                *(void**)(z + 4) = null;
                return 0x200u;
            }
            z[28] = 1;
            *(int*)(z + 16) = 0;
            z[8] = 1;
            return 0u;
        }
        // Memory source, where len must be nonzero. A caller buffer is used as is; otherwise a
        // paging-file-backed mapping of len bytes is created and mapped, its handle kept at 12 for
        // CloseZip. The position at 36 starts at 0, and len at 40 is the limit.
        if (flags == 3u)
        {
            if (len == 0u)
            {
                return 0x30000u;
            }
            if (source != null)
            {
                *(void**)(z + 32) = source;
            }
            else
            {
                void* mapping = CreateFileMappingA((void*)new IntPtr(-1), null, 4u, 0u, len, null);
                *(void**)(z + 12) = mapping;
                if (mapping == null)
                {
                    return 0x300u;
                }
                void* view = MapViewOfFile(mapping, 0xF001Fu, 0u, 0u, len);
                *(void**)(z + 32) = view;
                if (view == null)
                {
                    // When the view fails, the mapping is closed and cleared, so no half-open
                    // mapping stays behind.
                    CloseHandle(*(void**)(z + 12));
                    *(void**)(z + 12) = null;
                    return 0x300u;
                }
            }
            z[28] = 1;
            *(int*)(z + 36) = 0;
            *(uint*)(z + 40) = len;
            return 0u;
        }
        return 0x10000u;
    }

    /// <summary>
    /// Returns 0 at once for a zero request; otherwise passes the requested count to klq and, when
    /// klq returns nonzero, zeroes *size before returning that value.
    /// </summary>
    internal static uint ReadSizedCallback(void* param, sbyte* buf, uint* size)
    {
        uint requested = *size;
        if (requested == 0u)
        {
            return 0u;
        }
        uint written = klq((TZip*)param, buf, requested);
        if (written != 0u)
        {
            *size = 0u;
        }
        return written;
    }

    /// <summary>
    /// Same as ReadSizedCallback but with the size passed by value; zero returns 0 without calling
    /// klq.
    /// </summary>
    internal static uint ReadCallback(void* param, sbyte* buf, uint size)
    {
        if (size == 0u)
        {
            return 0u;
        }
        return klq((TZip*)param, buf, size);
    }

    /// <summary>
    /// An unseekable source sets 0x2000000 at offset 20. A memory source needs pos below the length
    /// at 40, or it gets 0x30000. A handle source moves to base + pos from the file start, so base
    /// 100 and pos 20 land at 120. With neither source, 0x1000000 is set.
    /// </summary>
    internal static bool SeekZip(TZip* zip, uint pos)
    {
        byte* z = (byte*)zip;
        if (z[28] == 0)
        {
            *(int*)(z + 20) = 0x2000000;
            return false;
        }
        if (*(void**)(z + 32) != null)
        {
            if (pos >= *(uint*)(z + 40))
            {
                *(int*)(z + 20) = 0x30000;
                return false;
            }
            *(uint*)(z + 36) = pos;
            return true;
        }
        void* file = *(void**)(z + 4);
        if (file != null)
        {
            SetFilePointer(file, *(int*)(z + 16) + (int)pos, null, 0u);
            return true;
        }
        *(int*)(z + 20) = 0x1000000;
        return false;
    }

    /// <summary>
    /// kme runs only on the first call, and the flag at 44 then makes later calls just clear fields
    /// and return 0. The view is unmapped only when a mapping handle exists, so a caller's buffer
    /// never reaches UnmapViewOfFile, and the file handle is closed only when z[8] marks it as
    /// owned.
    /// </summary>
    internal static uint CloseZip(TZip* zip)
    {
        byte* z = (byte*)zip;
        uint result = 0u;
        if (z[44] == 0)
        {
            result = kme(zip);
        }
        z[44] = 1;
        if (*(void**)(z + 32) != null && *(void**)(z + 12) != null)
        {
            UnmapViewOfFile(*(void**)(z + 32));
        }
        *(void**)(z + 32) = null;
        if (*(void**)(z + 12) != null)
        {
            CloseHandle(*(void**)(z + 12));
        }
        *(void**)(z + 12) = null;
        if (*(void**)(z + 4) != null && z[8] != 0)
        {
            CloseHandle(*(void**)(z + 4));
        }
        *(void**)(z + 4) = null;
        z[8] = 0;
        return result;
    }

    /// <summary>
    /// Resets the fields at 112, 116, 120, 124, 128, 132 and 144, then opens fn for reading with
    /// read sharing, and only if it already exists. The handle goes to klu, and a nonzero result
    /// closes it and is returned. Success sets z[128], which lets CheckZipFlush close the handle at
    /// 124.
    /// </summary>
    internal static uint OpenZipFile(TZip* zip, sbyte* fn)
    {
        byte* z = (byte*)zip;
        *(void**)(z + 124) = null;
        *(void**)(z + 132) = null;
        z[128] = 0;
        *(int*)(z + 120) = 0;
        *(int*)(z + 112) = 0;
        *(int*)(z + 144) = 0;
        *(int*)(z + 116) = 0;
        if (fn == null)
        {
            return 0x10000u;
        }
        void* file = CreateFileA(fn, 0x80000000u, 1u, null, 3u, 0u, null);
        if ((IntPtr)file == new IntPtr(-1))
        {
            return 0x200u;
        }
        uint result = klu(zip, file, 0u);
        if (result != 0u)
        {
            CloseHandle(file);
            return result;
        }
        z[128] = 1;
        return 0u;
    }

    /// <summary>
    /// The TZip pointer is the first field of the TState; the call is forwarded to kly.
    /// </summary>
    internal static uint ReadFromState(TState* s, sbyte* buf, uint size)
    {
        return kly(*(TZip**)s, buf, size);
    }

    /// <summary>
    /// Closes the handle at 124 only when OpenZipFile set z[128], then compares the count at 112
    /// with the one at 116. A value of -1 at 112 skips the check, while 500 against 480 returns
    /// 0x60000; either way, 112 then takes the value at 116.
    /// </summary>
    internal static uint CheckZipFlush(TZip* zip)
    {
        byte* z = (byte*)zip;
        if (z[128] != 0 && *(void**)(z + 124) != null)
        {
            CloseHandle(*(void**)(z + 124));
        }
        *(void**)(z + 124) = null;
        int expectedSize = *(int*)(z + 112);
        bool mismatch = expectedSize != -1 && expectedSize != *(int*)(z + 116);
        *(int*)(z + 112) = *(int*)(z + 116);
        return mismatch ? 0x60000u : 0u;
    }

    /// <summary>
    /// Passes the tree state at offset 20 to klk, zeroes the int at 438128 and returns state for
    /// chaining.
    /// </summary>
    internal static TState* ResetDeflateState(TState* state)
    {
        klk((TTreeState*)((byte*)state + 20));
        *(int*)((byte*)state + 438128) = 0;
        return state;
    }

    /// <summary>
    /// Moves data in chunks of up to 16384 bytes through the buffer at offset 148, and klq must
    /// take each chunk from kly whole, or 0x60000 is returned. The loop stops when kly returns 0 or
    /// uint.MaxValue, and the total is stored at 144 only on success.
    /// </summary>
    internal static uint CopyAllFromInput(TZip* zip)
    {
        sbyte* buffer = (sbyte*)((byte*)zip + 148);
        uint total = 0u;
        uint read = kly(zip, buffer, 16384u);
        while (read > 0u && read != uint.MaxValue)
        {
            if (klq(zip, buffer, read) != read)
            {
                return 0x60000u;
            }
            total += read;
            read = kly(zip, buffer, 16384u);
        }
        *(uint*)((byte*)zip + 144) = total;
        return 0u;
    }

    /// <summary>
    /// Allocates a 16536-byte TZip, and if InitZip throws, the block is freed and the exception
    /// rethrown. A failed OpenZipSource frees the password copy and the block, then returns null
    /// with the code left in lasterrorZ. On success the TZip goes into an 8-byte handle: tag 2,
    /// then the pointer at offset 4.
    /// </summary>
    internal static ZipHandle* CreateZipInternal(void* z, uint len, uint flags, sbyte* password)
    {
        TZip* memory = (TZip*)@new(16536u);
        TZip* zip;
        try
        {
            zip = (memory == null) ? null : InitZip(memory, password);
        }
        catch
        {
            delete((void*)memory);
            throw;
        }
        lasterrorZ = OpenZipSource(zip, z, len, flags);
        if (lasterrorZ != 0u)
        {
            if (zip != null)
            {
                FreeZip(zip);
                delete((void*)zip);
            }
            return null;
        }
        TZipHandleData* handle = (TZipHandleData*)@new(8u);
        *(int*)handle = 2;
        *(TZip**)((byte*)handle + 4) = zip;
        return (ZipHandle*)handle;
    }

    /// <summary>
    /// Flag 2 makes OpenZipSource treat fn as the name of a file to create; len is not read for it.
    /// </summary>
    internal static ZipHandle* CreateZip(sbyte* fn, sbyte* password)
    {
        return CreateZipInternal((void*)fn, 0u, 2u, password);
    }

    /// <summary>
    /// Rejects a null handle with 0x10000 and a handle whose tag isn't 2 with 0x80000, then
    /// forwards to kmd; lasterrorZ always ends up holding the returned code.
    /// </summary>
    internal static uint ZipAddInternal(ZipHandle* hz, sbyte* dstzn, void* src, uint len, uint flags)
    {
        if (hz == null)
        {
            lasterrorZ = 0x10000u;
            return 0x10000u;
        }
        if (*(int*)hz != 2)
        {
            lasterrorZ = 0x80000u;
            return 0x80000u;
        }
        lasterrorZ = kmd(*(TZip**)((byte*)hz + 4), dstzn, src, len, flags);
        return lasterrorZ;
    }

    /// <summary>
    /// Passes fn to kmd with flag 2 and length 0.
    /// </summary>
    internal static uint ZipAdd(ZipHandle* hz, sbyte* dstzn, sbyte* fn)
    {
        return ZipAddInternal(hz, dstzn, (void*)fn, 0u, 2u);
    }

    /// <summary>
    /// After CloseZip, the TZip's blocks, the TZip itself and the handle are all freed, so hz must
    /// not be used again; lasterrorZ and the return value both carry CloseZip's result.
    /// </summary>
    internal static uint CloseZipZ(ZipHandle* hz)
    {
        if (hz == null)
        {
            lasterrorZ = 0x10000u;
            return 0x10000u;
        }
        if (*(int*)hz != 2)
        {
            lasterrorZ = 0x80000u;
            return 0x80000u;
        }
        TZip* zip = *(TZip**)((byte*)hz + 4);
        lasterrorZ = CloseZip(zip);
        if (zip != null)
        {
            FreeZip(zip);
            delete((void*)zip);
        }
        delete((void*)hz);
        return lasterrorZ;
    }

    /// <summary>
    /// A handle counts as a zip handle only when it is non-null and tagged 2.
    /// </summary>
    internal static bool IsZipHandleZ(ZipHandle* hz)
    {
        if (hz == null)
        {
            return false;
        }
        return *(int*)hz == 2;
    }
}

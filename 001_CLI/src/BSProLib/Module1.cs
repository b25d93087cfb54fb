using System.Runtime.InteropServices;
using Native = BSProLib;

/// <summary>
/// The native side that the public classes call: memory, the P21 item parser, entities and
/// instances, and the C runtime string calls they rest on.
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>
    /// operator new: unmanaged memory, released with delete.
    /// </summary>
    public static unsafe void* @new(uint size)
    {
        return Marshal.AllocHGlobal((int)size).ToPointer();
    }

    public static unsafe void delete(void* pointer)
    {
        Marshal.FreeHGlobal(new System.IntPtr(pointer));
    }

    /// <summary>
    /// A null or empty string is sent to native code as "-". The returned ANSI buffer is unmanaged
    /// and must be released with FreeLPCTSTR.
    /// </summary>
    internal static unsafe sbyte* StringToLPCTSTR(string strString) {
        if (string.IsNullOrEmpty(strString)) {
            strString = "-";
        }
        return (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(strString).ToPointer();
    }

    internal static unsafe void FreeLPCTSTR(sbyte* lpszString) {
        System.Runtime.InteropServices.Marshal.FreeHGlobal(new System.IntPtr(lpszString));
    }

    /// <summary>
    /// The P21Item constructor. It keeps the text at +28 (cut to 259 characters) and splits the
    /// whole item into its parts, see splitParts.
    /// </summary>
    static internal unsafe Native.P21Item* ConstructP21Item(Native.P21Item* self, sbyte* pszItem)
    {
        *(int*)self = 0;
        uint length = strlen(pszItem);
        if (length > 259u)
            length = 259u;
        sbyte* text = P21ItemText(self);
        memmove(text, pszItem, length);
        text[length] = 0;
        int parts = splitParts(pszItem, null);
        std.InstanceRecord* first = (std.InstanceRecord*)@new((uint)(parts * 28));
        splitParts(pszItem, first);
        std.InstanceList* list = (std.InstanceList*)((byte*)self + 4);
        list->m_pFirst = first;
        list->_Myfirst = (int)(long)first;
        list->_Mylast = (int)(long)((byte*)first + parts * 28);
        return self;
    }

    /// <summary>
    /// Counts the top-level parts of an item and, when pParts is set, stores them there: the
    /// parameters inside the outermost parentheses, split at commas that are neither nested in
    /// parentheses nor quoted ('it''s' is one string). Text without parentheses is one part.
    /// </summary>
    static internal unsafe int splitParts(sbyte* pszItem, std.InstanceRecord* pParts)
    {
        int open = find_ch(pszItem, (sbyte)'(', 0);
        if (open < 0)
        {
            if (pParts != null)
                setPart(pParts, pszItem, (int)strlen(pszItem));
            return 1;
        }
        int count = 0;
        int depth = 0;
        bool quoted = false;
        sbyte* start = pszItem + open + 1;
        sbyte* cur = start;
        for (; *cur != 0; cur++)
        {
            sbyte c = *cur;
            if (c == '\'')
                quoted = !quoted;
            else if (quoted)
                continue;
            else if (c == '(')
                depth++;
            else if (c == ',' && depth == 0 || c == ')' && depth-- == 0)
            {
                if (pParts != null)
                    setPart((std.InstanceRecord*)((byte*)pParts + count * 28), start, (int)(cur - start));
                count++;
                if (c == ')')
                    return count;
                start = cur + 1;
            }
        }
        // Without its closing parenthesis the last part runs to the end.
        if (pParts != null)
            setPart((std.InstanceRecord*)((byte*)pParts + count * 28), start, (int)(cur - start));
        return count + 1;
    }

    static internal unsafe void setPart(std.InstanceRecord* part, sbyte* pszText, int length)
    {
        sbyte* text = (sbyte*)@new((uint)length + 1u);
        memmove(text, pszText, (uint)length);
        text[length] = 0;
        removeSpaces(text);
        part->m_pszText = text;
    }

    static internal unsafe sbyte* P21ItemAt(Native.P21Item* self, int i)
    {
        std.InstanceRecord* first = ((std.InstanceList*)((byte*)self + 4))->m_pFirst;
        return ((std.InstanceRecord*)((byte*)first + i * 28))->m_pszText;
    }

    /// <summary>
    /// Frees the parts and their records, and empties the list so a second call does nothing.
    /// </summary>
    static internal unsafe void TidyInstanceList(std.InstanceList* self)
    {
        int count = (self->_Mylast - self->_Myfirst) / 28;
        for (int i = 0; i < count; i++)
            delete(((std.InstanceRecord*)((byte*)self->m_pFirst + i * 28))->m_pszText);
        delete(self->m_pFirst);
        self->m_pFirst = null;
        self->_Myfirst = 0;
        self->_Mylast = 0;
    }

    internal unsafe static void DestroyP21Item(Native.P21Item* _Ptr)
    {
        TidyInstanceList((std.InstanceList*)((byte*)_Ptr + 4));
    }

    /// <summary>
    /// The text is stored inline, starting at +28 of the item.
    /// </summary>
    internal unsafe static sbyte* P21ItemText(Native.P21Item* _Ptr)
    {
        return (sbyte*)((byte*)_Ptr + 28);
    }

    /// <summary>
    /// Cuts a trailing run of ch. trail marks where the current run starts and is reset by any
    /// other character, so only a run that reaches the terminator is cut. With firstOneOnly, trail
    /// moves to every match, so only the last character is removed. Example: "ab  " loses both
    /// spaces, or just the final one with firstOneOnly.
    /// </summary>
    static internal unsafe void removeTrailingChar(sbyte ch, sbyte* pszData, [MarshalAs(UnmanagedType.U1)] bool firstOneOnly)
    {
        sbyte* trail = null;
        sbyte* cur = pszData;
        sbyte c = *pszData;
        // An empty string is left untouched.
        if (c != 0)
        {
            do
            {
                if (c == ch)
                {
                    if (trail == null || firstOneOnly)
                        trail = cur;
                }
                else
                {
                    trail = null;
                }
                // Steps by whole multibyte characters, so a trail byte that equals ch is never
                // taken for a match.
                cur = (sbyte*)_mbsinc((byte*)cur);
                c = *cur;
            } while (c != 0);
            if (trail != null)
                *trail = 0;
        }
    }

    /// <summary>
    /// Shifts the text left past a leading run of ch, or past one character when firstOneOnly is
    /// set. Nothing moves unless the first character matches.
    /// </summary>
    static internal unsafe void removeLeadingChar(sbyte ch, sbyte* pszData, [MarshalAs(UnmanagedType.U1)] bool firstOneOnly)
    {
        sbyte* cur = pszData;
        if (*pszData == ch)
        {
            do
            {
                cur = (sbyte*)_mbsinc((byte*)cur);
            } while (!firstOneOnly && *cur == ch);
            if (cur != pszData)
                memmove(pszData, cur, strlen(cur) + 1u);
        }
    }

    static internal unsafe void removeSpaces(sbyte* pszData)
    {
        // Leading spaces go first. Either order gives the same result for the space character.
        removeLeadingChar(32, pszData, false);
        removeTrailingChar(32, pszData, false);
    }

    /// <summary>
    /// Returns the offset from pszBuffer, not from nStart, or -1 when ch is absent. nStart must lie
    /// inside the string.
    /// </summary>
    static internal unsafe int find_ch(sbyte* pszBuffer, sbyte ch, int nStart)
    {
        sbyte* found = strchr(pszBuffer + nStart, ch);
        return found == null ? -1 : (int)(found - pszBuffer);
    }

    /// <summary>
    /// The entity constructor: no instance number, type unknown, not valid, no error text.
    /// </summary>
    static internal unsafe Native.IfcRootEntity* ConstructIfcRootEntity(Native.IfcRootEntity* self)
    {
        self->m_nInstanceNum = 0u;
        self->m_enType = (Native.IFC_PartInstType)CLI.IFC_PartInstType.IFC__Unknown;
        self->m_bValid = false;
        self->m_szError[0] = 0;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    static internal unsafe bool IfcRootEntityIsValid(Native.IfcRootEntity* self) => self->m_bValid;

    static internal unsafe uint IfcRootEntityInstanceNum(Native.IfcRootEntity* self) => self->m_nInstanceNum;

    static internal unsafe Native.IFC_PartInstType IfcRootEntityType(Native.IfcRootEntity* self) => self->m_enType;

    static internal unsafe sbyte* IfcRootEntityErrorString(Native.IfcRootEntity* self) => self->m_szError;

    static internal unsafe sbyte* IfcRootInstanceData(Native.IfcRootInstance* self) => self->m_pszData;

    [return: MarshalAs(UnmanagedType.U1)]
    static internal unsafe bool IfcRootInstanceIs(Native.IfcRootInstance* self, Native.IFC_PartInstType enType) => self->m_enType == enType;

    static internal unsafe sbyte* strchr(sbyte* _Str, int _Ch)
    {
        for (; *_Str != (sbyte)_Ch; _Str++)
        {
            if (*_Str == 0)
                return null;
        }
        return _Str;
    }

    static internal unsafe uint strlen(sbyte* _Str)
    {
        sbyte* end = _Str;
        while (*end != 0)
            end++;
        return (uint)(end - _Str);
    }

    static internal unsafe void* memmove(void* _Dst, void* _Src, uint _Size)
    {
        System.Buffer.MemoryCopy(_Src, _Dst, _Size, _Size);
        return _Dst;
    }

    /// <summary>
    /// The ANSI text here is single-byte or UTF-8, whose bytes never equal the ASCII characters
    /// the helpers look for, so one byte is one step.
    /// </summary>
    static internal unsafe byte* _mbsinc(byte* _Ptr) => _Ptr + 1;
}

/*
 * Declares a small slice of Word's COM object model as embedded interop interfaces, so the client
 * can open or create documents, write text at ranges, selections and bookmarks, insert pictures,
 * set page margins and format table cells and rows. Each Guid must equal Word's interface ID and
 * each DispId Word's member ID, or binding to the live Word objects fails. TypeIdentifier makes
 * these types equivalent to the same Word types from any other assembly. The members have no
 * bodies; InternalCall hands every call to the runtime's COM interop layer.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;
namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// With DefaultMember "Text", late-bound or default-property access on a Range reads or writes
    /// its text.
    /// </summary>
    [ComImport, DefaultMember("Text"), Guid("0002095E-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface Range
    {
        /// <summary>
        /// Strings travel as COM BSTRs in both directions; DispId 0 makes Text the Range's default
        /// value.
        /// </summary>
        [DispId(0)]
        string Text { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] set; }
        [DispId(59)]
        Paragraphs Paragraphs { [MethodImpl(MethodImplOptions.InternalCall), DispId(59)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(319)]
        InlineShapes InlineShapes { [MethodImpl(MethodImplOptions.InternalCall), DispId(319)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, TypeIdentifier, Guid("00020967-0000-0000-C000-000000000046")]
    public interface Bookmarks : IEnumerable
    {
        /// <summary>
        /// The index is marshalled as a VARIANT, so Word accepts either a bookmark name string or a
        /// numeric position here.
        /// </summary>
        [DispId(0)]
        Bookmark this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Range is optional and passed by reference; a caller that leaves it out passes
        /// Missing.Value through a variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Bookmark Add([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct), Optional] ref object Range);
    }

    /// <summary>
    /// Name is DispId 0, so the bookmark's default value is its name.
    /// </summary>
    [ComImport, Guid("00020968-0000-0000-C000-000000000046"), DefaultMember("Name"), TypeIdentifier]
    public interface Bookmark
    {
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1)]
        Range Range { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// Selection is the insertion point or highlighted text in the active window; Text and Range
    /// expose what it covers.
    /// </summary>
    [ComImport, Guid("00020975-0000-0000-C000-000000000046"), TypeIdentifier, DefaultMember("Text")]
    public interface Selection
    {
        [DispId(0)]
        string Text { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] set; }
        [DispId(75)]
        Bookmarks Bookmarks { [MethodImpl(MethodImplOptions.InternalCall), DispId(75)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(400)]
        Range Range { [MethodImpl(MethodImplOptions.InternalCall), DispId(400)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// DispId 0x1FB is 507; TypeText inserts at the selection rather than replacing a Range's
        /// Text.
        /// </summary>
        [DispId(0x1FB), MethodImpl(MethodImplOptions.InternalCall)]
        void TypeText([In, MarshalAs(UnmanagedType.BStr)] string Text);
    }

    /// <summary>
    /// Word measures these margins in points.
    /// </summary>
    [ComImport, Guid("00020971-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface PageSetup
    {
        [DispId(100)]
        float TopMargin { [MethodImpl(MethodImplOptions.InternalCall), DispId(100)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(100)] set; }
        /// <summary>
        /// 0x65, 0x66 and 0x67 are 101, 102 and 103, following TopMargin's 100.
        /// </summary>
        [DispId(0x65)]
        float BottomMargin { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x65)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x65)] set; }
        [DispId(0x66)]
        float LeftMargin { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x66)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x66)] set; }
        [DispId(0x67)]
        float RightMargin { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x67)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x67)] set; }
    }

    /// <summary>
    /// Setting Alignment here applies it to every paragraph in the collection.
    /// </summary>
    [ComImport, Guid("00020958-0000-0000-C000-000000000046"), DefaultMember("Item"), TypeIdentifier]
    public interface Paragraphs : IEnumerable
    {
        [DispId(0x65)]
        WdParagraphAlignment Alignment { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x65)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x65)] set; }
    }

    /// <summary>
    /// Height and Width are in points; changing one does not rescale the other through this
    /// interface.
    /// </summary>
    [ComImport, Guid("000209A8-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface InlineShape
    {
        [DispId(8)]
        float Height { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] set; }
        [DispId(9)]
        float Width { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] set; }
    }

    [ComImport, TypeIdentifier, Guid("000209A9-0000-0000-C000-000000000046"), DefaultMember("Item")]
    public interface InlineShapes : IEnumerable
    {
        /// <summary>
        /// Only FileName is required; LinkToFile, SaveWithDocument and Range are optional VARIANTs
        /// passed by reference, with Missing.Value for any left out.
        /// </summary>
        [DispId(100)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        InlineShape AddPicture([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object LinkToFile, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object SaveWithDocument, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Range);
    }

    /// <summary>
    /// Visible is the default member, so the border's default value is whether it is shown.
    /// </summary>
    [Guid("0002093B-0000-0000-C000-000000000046"), ComImport, DefaultMember("Visible"), TypeIdentifier]
    public interface Border
    {
        [DispId(0)]
        bool Visible { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [param: In] set; }
        [DispId(3)]
        WdLineStyle LineStyle { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In] set; }
    }

    [ComImport, TypeIdentifier, Guid("0002093C-0000-0000-C000-000000000046")]
    public interface Borders : IEnumerable
    {
        /// <summary>
        /// Indexed by WdBorderType, choosing which side or inner line of the cell a Border object
        /// describes.
        /// </summary>
        [DispId(0)]
        Border this[[In] WdBorderType Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [Guid("0002094C-0000-0000-C000-000000000046"), ComImport, TypeIdentifier, DefaultMember("Item")]
    public interface Rows : IEnumerable
    {
        /// <summary>
        /// Alignment places the rows horizontally between the page margins.
        /// </summary>
        [DispId(4)]
        WdRowAlignment Alignment { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] set; }
    }

    /// <summary>
    /// Range is both DispId 0 and the default member, so a Cell's default value is its content
    /// range.
    /// </summary>
    [TypeIdentifier, Guid("0002094E-0000-0000-C000-000000000046"), ComImport, DefaultMember("Range")]
    public interface Cell
    {
        [DispId(0)]
        Range Range { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x44c)]
        Borders Borders { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x44c)] [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x44c)] set; }
        /// <summary>
        /// DispId 0xffff is 65535; Select moves Word's selection onto this cell, after which
        /// Selection members act on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xffff)]
        void Select();
    }

    [TypeIdentifier, ComImport, DefaultMember("Item"), Guid("0002096C-0000-0000-C000-000000000046")]
    public interface Documents : IEnumerable
    {
        /// <summary>
        /// Every argument is optional; omitted ones are passed as Missing.Value held in a variable
        /// because the parameters are ref.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Document Add([Optional, MarshalAs(UnmanagedType.Struct), In] ref object Template, [MarshalAs(UnmanagedType.Struct), Optional, In] ref object NewTemplate, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object DocumentType, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Visible);
        /// <summary>
        /// FileName is the one required argument; the remaining fifteen are optional VARIANTs
        /// passed by reference like those of Add.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Document Open([In, MarshalAs(UnmanagedType.Struct)] ref object FileName, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object ConfirmConversions, [In, MarshalAs(UnmanagedType.Struct), Optional] ref object ReadOnly, [In, MarshalAs(UnmanagedType.Struct), Optional] ref object AddToRecentFiles, [Optional, MarshalAs(UnmanagedType.Struct), In] ref object PasswordDocument, [Optional, MarshalAs(UnmanagedType.Struct), In] ref object PasswordTemplate, [MarshalAs(UnmanagedType.Struct), Optional, In] ref object Revert, [MarshalAs(UnmanagedType.Struct), Optional, In] ref object WritePasswordDocument, [MarshalAs(UnmanagedType.Struct), Optional, In] ref object WritePasswordTemplate, [Optional, MarshalAs(UnmanagedType.Struct), In] ref object Format, [MarshalAs(UnmanagedType.Struct), Optional, In] ref object Encoding, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object Visible, [Optional, MarshalAs(UnmanagedType.Struct), In] ref object OpenAndRepair, [Optional, MarshalAs(UnmanagedType.Struct), In] ref object DocumentDirection, [Optional, MarshalAs(UnmanagedType.Struct), In] ref object NoEncodingDialog, [Optional, MarshalAs(UnmanagedType.Struct), In] ref object XMLTransform);
    }
}

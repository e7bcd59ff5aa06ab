/*
 * Kinds of HTML token: tag delimiters, equal sign, names, atoms, text, comments and end of input.
 */
namespace Design.DefinitionsWindows.fld_Settings.fld_Email.RichTextBoxGartevel.PropertyConvert
{
    internal enum HtmlTokenType
    {
        OpeningTagStart,
        ClosingTagStart,
        TagEnd,
        EmptyTagEnd,
        EqualSign,
        Name,
        Atom,   
        Text,
        Comment,
        EOF
    }
}

using TXTextControl;

/// <summary>
/// One MERGEFIELD of the report document. MergeFieldName is the field's first parameter (the name given in the
/// template); setting Text changes what the document shows in the field's place.
/// </summary>
public class MergeField
{
    private readonly ApplicationField field;

    public MergeField(ApplicationField field)
    {
        this.field = field;
    }

    public string MergeFieldName
    {
        get { return field.Parameters.Length > 0 ? field.Parameters[0] : string.Empty; }
    }

    public string Text
    {
        get { return field.Text; }
        set { field.Text = value; }
    }
}

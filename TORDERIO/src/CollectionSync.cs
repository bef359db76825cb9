using NLog;
using TXTextControl;

/// <summary>
/// Keeps a MergeFieldCollection in step with the MERGEFIELDs of a text control's document: SyncCollections
/// empties the collection and adds one MergeField per field, in document order. Call it after each Load.
/// </summary>
public class CollectionSync
{
    private static Logger logger = LogManager.GetCurrentClassLogger();

    private readonly TextControl textControl;
    private readonly MergeFieldCollection mergeFields;

    public CollectionSync(TextControl textControl, MergeFieldCollection mergeFields)
    {
        this.textControl = textControl;
        this.mergeFields = mergeFields;
    }

    public void SyncCollections()
    {
        mergeFields.Clear();
        foreach (ApplicationField field in textControl.ApplicationFields)
        {
            if (field.TypeName == "MERGEFIELD")
                mergeFields.Add(new MergeField(field));
        }
        logger.Trace("{0} merge fields found in the document", mergeFields.Count);
    }
}

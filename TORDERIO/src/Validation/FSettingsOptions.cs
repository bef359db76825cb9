/*
 * Declares message formats and validation severities, ordered from Info (0) to Blocker (3).
 */
using System.Windows.Forms;

namespace TORDERIO.Validation
{
    public enum MessageFormat
    {
        HTML,
        TEXT,
    }

    public enum ValidationSeverity
    {
        Info,
        Warning,
        Error,
        Blocker
    }
}

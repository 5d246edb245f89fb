namespace Howin.Runtime
{
    /// <summary>
    /// The label that the inspector shows for a field.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class HowinInspectorLabel : System.Attribute
    {
        public string label;

        public HowinInspectorLabel(string label)
        {
            this.label = label;
        }
    }
}

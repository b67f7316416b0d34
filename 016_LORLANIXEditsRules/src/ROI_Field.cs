namespace LORLANIX.EditsRules
{
    /// <summary>
    /// ROI field keys used by the ROI states (each constant holds its own key).
    /// </summary>
    public static class ROI_Field
    {
        public const string FK2080202 = "FK2080202";
        public const string FK2080203 = "FK2080203";
        public const string FK2080204 = "FK2080204";
        public const string FK2080205 = "FK2080205";
        public const string FK2080206 = "FK2080206";
        public const string FK2080207 = "FK2080207";
        public const string FK2080302 = "FK2080302";
        public const string FK2080404 = "FK2080404";
        public const string FK2080409 = "FK2080409";
        public const string FK2080412 = "FK2080412";
        public const string FK2080508 = "FK2080508";
        public const string FK2080509 = "FK2080509";
        public const string FK2080510 = "FK2080510";
        public const string FK2080511 = "FK2080511";
        public const string FK2080809 = "FK2080809";
        public const string FK2080810 = "FK2080810";
        public const string FK2080903 = "FK2080903";
        public const string FK2080908 = "FK2080908";
        public const string FK2080909 = "FK2080909";
        public const string FK2081002 = "FK2081002";
        public const string FK2081003 = "FK2081003";
        public const string FK2081004 = "FK2081004";
        public const string FK2081005 = "FK2081005";
        public const string FK2081006 = "FK2081006";
        public const string FK2081007 = "FK2081007";
        public const string FK2081008 = "FK2081008";
        public const string FK2081009 = "FK2081009";
        public const string FK2081010 = "FK2081010";
        public const string FK2081103 = "FK2081103";
        public const string FK2081104 = "FK2081104";
        public const string FK2081105 = "FK2081105";
        public const string FK2081106 = "FK2081106";
        public const string FK2081108 = "FK2081108";
        public const string FK2081109 = "FK2081109";
        public const string FK2081110 = "FK2081110";
    }
}

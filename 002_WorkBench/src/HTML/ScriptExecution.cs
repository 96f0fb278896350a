namespace WorkBench.HTML
{
    /// <summary>
    /// This class holds the necessary components to execute a javascript function
    /// from C#
    ///     functionName: parameterless javascript function
    ///     parameters: array of objs to be passed through to the javascript function
    /// </summary>
    public class ScriptExecution
    {
        /// <summary>
        /// Name of the JavaScript function to call; parameters are passed to it in array order.
        /// </summary>
        public string functionName;
        public object[] parameters;
        public ScriptExecution(string functionName, object[] parameters)
        {
            this.functionName = functionName;
            this.parameters = parameters;
        }
    }
}

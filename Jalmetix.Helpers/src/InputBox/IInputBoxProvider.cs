using System.Windows.Forms;

namespace Jalmetix.Helpers.InputBox
{
    /// <summary>
    /// A class factory to produce IInputBoxProvider objects.
    /// </summary>
    public interface IFactory
    {
        /// <summary>
        /// Creates a new input box provider.
        /// </summary>
        /// <returns>A new input box object.</returns>
        IInputBoxProvider New_InputBoxProvider();
    }

    /// <summary>
    /// Provides input boxes asking the user for a response.
    /// </summary>
    public interface IInputBoxProvider
    {
        /// <summary>
        /// Shows an input box.
        /// </summary>
        /// <param name="prompt">The prompt to show.</param>
        /// <param name="title">The title of the input box.</param>
        /// <param name="defaultResponse">The response filled in at the start.</param>
        /// <param name="acceptsBlankResponse">Whether or not a blank response is accepted.</param>
        /// <param name="buttons">The buttons to show.</param>
        /// <param name="response">The response given by the user.</param>
        /// <returns>The result of the input box.</returns>
        DialogResult ShowInputBox(string prompt, string title, string defaultResponse, bool acceptsBlankResponse,
            MessageBoxButtons buttons, out string response);

        /// <summary>
        /// Shows an input box with a limited amount of input characters.
        /// </summary>
        /// <param name="prompt">The prompt to show.</param>
        /// <param name="title">The title of the input box.</param>
        /// <param name="defaultResponse">The response filled in at the start.</param>
        /// <param name="acceptsBlankResponse">Whether or not a blank response is accepted.</param>
        /// <param name="buttons">The buttons to show.</param>
        /// <param name="response">The response given by the user.</param>
        /// <param name="amountOfInputCharacters">The maximum amount of input characters.</param>
        /// <returns>The result of the input box.</returns>
        DialogResult ShowInputBox(string prompt, string title, string defaultResponse, bool acceptsBlankResponse,
            MessageBoxButtons buttons, out string response, uint amountOfInputCharacters);
    }
}

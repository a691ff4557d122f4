/*
 * Holds one printer model's text-search configuration: three setting commands (enable, repeat,
 * print) and a list of macros rebuilt from a grid. The interface properties write straight into
 * the command objects, so the built bytes always match the current values. UpdateMacros must run
 * before any macro shows up in the output. Register returns four blocks in a fixed order:
 * initialize, then the settings with trigger texts and actions, then the action descriptions, then
 * the commit.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Jalmetix.PrinterUtility.TextSearchFn.ActionClass;
using Jalmetix.PrinterUtility.TextSearchFn.CommandClass;
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Jalmetix.PrinterUtility.TextSearchFn.Properties;
using Jalmetix.Helpers.CommandBuilders;

namespace Jalmetix.PrinterUtility.TextSearchFn
{
	class TextSearchSetting : ITextSearchSetting
	{
        PrinterModel model;
        PrinterEmulation emulation;
		/// <summary>
		/// This list keeps grid row order, and the macro at index i gets macro number i + 1 from
		/// UpdateMacros.
		/// </summary>
		List<IMacro> macros = new List<IMacro>();
		CommandClass.Command_EnabledTextSearch enabled = CommandFactory.I.New_Command_EnabledTextSearch();
		CommandClass.Command_RepeatCount repeatCount = CommandFactory.I.New_Command_RepeatCount();
		CommandClass.Command_PrintSearchText printSearchText = CommandFactory.I.New_Command_PrintSearchText();
		/// <summary>
		/// The constructor sets SupportModel on this object, and this same object is passed to
		/// every macro built in UpdateMacros.
		/// </summary>
		Language codepage = new Language();

        public TextSearchSetting(PrinterModel model, PrinterEmulation emulation)
        {
            this.model = model;
            this.emulation = emulation;
            codepage.SupportModel = model;
        }
        
        bool ITextSearchSetting.Enable
        {
            set { enabled.TextSearchEnabled = value; }
            get { return enabled.TextSearchEnabled; }
        }

        /// <summary>
        /// True means the OneTime setting, which Command_RepeatCount sends as parameter 0.
        /// </summary>
        bool ITextSearchSetting.RepeatCount
        {
            set { repeatCount.OneTime = value; }
            get { return repeatCount.OneTime; }
        }

        TextSearchPrintSetting ITextSearchSetting.PrintSearchText
        {
            set { printSearchText.Print = value; }
            get { return printSearchText.Print; }
        }

        Language ITextSearchSetting.CodePage
        {
            get { return codepage; }
        }
		
        int ITextSearchSetting.MacroCount
        {
            get { return macros.Count; }
        }

        /// <summary>
        /// The three setting commands are always sent. Macros are added only while text search is
        /// enabled, with all trigger texts first and then all action registrations, each in list
        /// order.
        /// </summary>
        byte [] GetRegisterCommand()
        {
            List< byte[] > commands = new List<byte[]>();
			commands.Add( ((ICommandSimple)enabled).Command );
			commands.Add( ((ICommandSimple)repeatCount).Command );
			commands.Add( ((ICommandSimple)printSearchText).Command );
			
			if( enabled.TextSearchEnabled )
			{
				foreach( IMacro macro in macros )
				{
					commands.Add( macro.GetTriggerTextCommand() );
				}
				
				foreach( IMacro macro in macros )
				{
					commands.Add( macro.GetRegisterActionCommand() );
				}
			}
			return StarCommandBuilder.Projection( commands );

		}
		
        /// <summary>
        /// Adds one description per macro, in the same order as the trigger and action blocks.
        /// </summary>
        byte [] GetActionDescription()
        {
            List< byte[] > commands = new List<byte[]>();
			
			foreach( IMacro macro in macros )
			{
				commands.Add( macro.GetActionDescription() );
			}
			return StarCommandBuilder.Projection( commands );
		}

        byte[] ITextSearchSetting.GetCommand()
        {
			 return GetRegisterCommand();
        }
		
		/// <summary>
		/// This is the sum of each macro's Length, and it is 0 when there are no macros.
		/// </summary>
		int ITextSearchSetting.MacroCommandLength
		{
			get
			{
				int len = 0;
				foreach( IMacro macro in macros )
				{
				   len += macro.Length;
				}
				return len;
			}
		}
		
		
		/// <summary>
		/// This matches GetRegisterCommand except that the macro blocks are included even when text
		/// search is disabled.
		/// </summary>
		byte[] ITextSearchSetting.GetCommentedCommand()
		{
            List< byte[] > commands = new List<byte[]>();
			commands.Add( ((ICommandSimple)enabled).Command );
			commands.Add( ((ICommandSimple)repeatCount).Command );
			commands.Add( ((ICommandSimple)printSearchText).Command );
				foreach( IMacro macro in macros )
				{
					commands.Add( macro.GetTriggerTextCommand() );
				}
				
				foreach( IMacro macro in macros )
				{
					commands.Add( macro.GetRegisterActionCommand() );
				}
			
			
			return StarCommandBuilder.Projection( commands );
		}
		
		
		/// <summary>
		/// Returns one record per macro, with four strings in this order: enabled, trigger text,
		/// action name and parameter string.
		/// </summary>
		List<string[]> ITextSearchSetting.SerializedMacrosData 
		{
			get 
			{
			    List<string[]> data = new List<string[]>();
				foreach( IMacro macro in macros )
				{
					string [] record = new string[] { macro.Enabled, 
							macro.TriggerText, 
							macro.ActionTypeName, 
                            macro.ActionParameterString};
					data.Add( record );
				}
				return data;
			}
		}
		
		/// <summary>
		/// The list is cleared first, so if a row throws, the macros built before it stay and the
		/// remaining rows are dropped without any error. Numbering counts only real rows; for
		/// example, rows A and B plus the new-row placeholder give macros 1 and 2.
		/// </summary>
		void ITextSearchSetting.UpdateMacros(DataGridView table)
		{
			macros.Clear();
            
            try
            {
                int macroNo = 1;
                foreach (DataGridViewRow row in table.Rows)
                {
                    if (!row.IsNewRow)
					{
                        macros.Add(MacroFactory.I.New_Macro(row, model, emulation, macroNo++, codepage));
					}
                }
            }
            catch
            {
            }
		}
		
		/// <summary>
		/// The index is 0-based, so macro number n is at n - 1; an index out of range throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		byte[] ITextSearchSetting.GetMacroCommand(int index)
		{
			 return macros[index].GetActionCommand();
		}
		
		List< byte[] > ITextSearchSetting.Register()
		{
            List< byte[] > commands = new List<byte[]>();
			
			ICommandSimple initialize_text_search = CommandFactory.I.New_Command_InitializeTextSearch();
			commands.Add( initialize_text_search.Command );		// initialize
			
			// register trigger text and text-action relation
			commands.Add( GetRegisterCommand() );
			
			// register action description
			commands.Add( GetActionDescription() );
	
			// commit search text settings
			ICommandSimple register_text_search = CommandFactory.I.New_Command_RegisterTextSearchSettings();
			commands.Add( register_text_search.Command );			
			
			return commands;
		}

	}
}

/*
 * Starts the tool: it loads the application services from Spring, takes the first stored project
 * and runs the database editor on it.
 */
using System;
using System.Windows.Forms;
using Com.Pirate.App.Services.Contracts;
using Com.Pirate.Common.Contexts;
using Com.Pirate.Tool.Client.UI;

namespace Com.Pirate.Tool.Client
{
    static class Program
    {
        /// <summary>
        /// Opens the database editor on the first stored project.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            IprojectinfoAppService service = (IprojectinfoAppService)AppServiceContext.Context.GetObject("projectinfoAppService");
            DatabaseInfoEditor editor = new DatabaseInfoEditor();
            // GetProjectList orders by ProjectId, so this is the project with the lowest id. With
            // no stored project, the index throws before the editor opens.
            editor.CurrentProjectInfo = service.GetProjectList()[0];
            Application.Run(editor);
        }
    }
}

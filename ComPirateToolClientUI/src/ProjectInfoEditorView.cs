using System.Collections.Generic;
using Com.Pirate.Domain.Objects.Contracts;

namespace Com.Pirate.Tool.Client.UI
{
    public partial class ProjectInfoEditorView : BaseView
    {
        /// <summary>
        /// A project with the Ids of the domain objects chosen for editing.
        /// </summary>
        public class ProjectInfoEditWrapper
        {
            public Iprojectinfo ProjectInfo { get; set; }
            public List<string> DomainObjectEditList { get; set; }
        }
    }
}

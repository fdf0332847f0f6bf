/*
 * Base form for the editor views: subclasses override EntityToView and ViewToEntity, which do
 * nothing here, to copy data between an entity and the controls.
 */
using System.Windows.Forms;

namespace Com.Pirate.Tool.Client.UI
{
    public partial class BaseView : Form, IBaseView
    {
        public BaseView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 将实体对象赋到页面内容中
        /// </summary>
        protected virtual void EntityToView()
        {
        }

        /// <summary>
        /// 将页面内容赋给实体对象
        /// </summary>
        protected virtual void ViewToEntity()
        {

        }
    }
}

using System;
using System.Windows.Forms;

namespace VIP音基
{
    static class Program
    {
        /// <summary>
        /// 先登录，登录成功后打开主界面
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            using (FrmLogin frmLogin = new FrmLogin())
            {
                if (frmLogin.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            Application.Run(new Frmmain());
        }
    }
}

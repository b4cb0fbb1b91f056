/*
 * Declares the delegate type used as the end-of-startup-window event.
 */
using System.Windows.Forms;

namespace GARDERO
{
    public delegate void SetVisiableHandler();//启动窗口结束的事件声明
}

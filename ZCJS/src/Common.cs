/*
 * Static helpers shared by the application's forms. They check that text box input is a short
 * decimal number, show dialogs built from WELNOBEXMessageBox, append lines to a log file and
 * convert between byte arrays and marshalled structures. textBox_Leave validates through
 * CheckInput and reports through MsgBoxError, and BytesToStruct also reports a short buffer
 * through MsgBoxError. Both byte conversions pass through a temporary unmanaged buffer of
 * Marshal.SizeOf bytes, so the structure's layout fixes how many bytes are read or written.
 */
namespace Common
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    
    internal class Common
    {
        /// <summary>
        /// Accepts text that is an optional signed integer followed by an optional fraction:
        /// "-12.5" and ".5" pass, "1." and "+" fail, and the empty string passes because both
        /// groups are optional.
        /// </summary>
        public static System.Boolean CheckInput(String text)
        {
            String pattern = @"^([-+]?\d+)?(\.\d+)?$";
            Regex regex = new Regex(pattern);
            // The sign and decimal point count toward the limit, so "-1234567.89" (11 characters)
            // can pass, but a 12-digit number never does.
            if (text.Length > 11)
            {
                return false;
            }
            if (!regex.IsMatch(text))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Handler for a TextBox Leave event, so sender must be a TextBox or the cast throws. The
        /// text is trimmed before the check, and on failure it is selected and focus is returned,
        /// so the user stays in the box to correct it.
        /// </summary>
        public static void textBox_Leave(System.Object sender, System.EventArgs e)
        {
            TextBox thisTextBox = (TextBox)sender;
            if (!CheckInput(thisTextBox.Text.Trim()))
            {
                MsgBoxError("请输入11位以内的数字格式!");
                thisTextBox.SelectAll();
                thisTextBox.Focus();
            }
        }
        
        public static EvroRen.WELNOBEXMessageBox.MessageBoxResult MsgBoxError(System.String errorInfo)
        {
            EvroRen.WELNOBEXMessageBox thisMessageBox = new EvroRen.WELNOBEXMessageBox(EvroRen.WELNOBEXMessageBox.MessageBoxType.OK, errorInfo);
            return thisMessageBox.ShowMsg();
        }
        public static EvroRen.WELNOBEXMessageBox.MessageBoxResult MsgBoxRDSError(int iCode, System.String errorInfo)
        {
            // Puts the numeric code and the message on separate lines of one OK dialog.
            String RDSError = string.Format("错误编码：{0}\n错误信息：{1}", iCode.ToString(), errorInfo);
            EvroRen.WELNOBEXMessageBox thisMessageBox = new EvroRen.WELNOBEXMessageBox(EvroRen.WELNOBEXMessageBox.MessageBoxType.OK, RDSError);
            return thisMessageBox.ShowMsg();
        }

        /// <summary>
        /// Uses the OK/Cancel type, so the returned result tells the caller whether the user
        /// confirmed.
        /// </summary>
        public static EvroRen.WELNOBEXMessageBox.MessageBoxResult MsgBoxAlert(System.String errorInfo)
        {
            EvroRen.WELNOBEXMessageBox thisMessageBox = new EvroRen.WELNOBEXMessageBox(EvroRen.WELNOBEXMessageBox.MessageBoxType.OKCancel, errorInfo);
            return thisMessageBox.ShowMsg();
        }

        public static void RecordInLogTxt(System.String str, System.String fileName)
        {
            // fileName is joined to the working directory with no separator added, so it needs its
            // own leading one, as in "\\log.txt". AppendText creates a missing file.
            StreamWriter sw = File.AppendText(System.Environment.CurrentDirectory.ToString() + fileName);
            sw.WriteLine(str);
            sw.Close();
        }

        /// <summary>
        /// 该函数将一个字节数据转换成结构体对象
        /// </summary>
        /// <param name="bytes">包含结构体数据的byte数组</param>
        /// <param name="index">起始索引</param>
        /// <param name="type">结构体类型</param>
        /// <returns></returns>
        public static System.Object BytesToStruct(System.Byte[] bytes, System.Int32 index, System.Type type)
        {
            //得到结构体的大小
            int size = Marshal.SizeOf(type);
            // When fewer bytes than the structure's size follow index, an error dialog is shown
            // and null is returned, so callers must check for null before casting.
            if (size > bytes.Length - index)
            {
                // For example, an 8-byte structure read at index 4 from a 10-byte array has only 6
                // bytes left, so this path is taken.
                MsgBoxError("服务器端返回数据为空！");
                return null;
            }
            //声明一个结构体大小的内存空间
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            //把byte数组拷贝到分配好的内存空间
            Marshal.Copy(bytes, index, structPtr, size);
            //将内存空间转换为目标结构体
            object obj = Marshal.PtrToStructure(structPtr, type);
            //释放内存
            Marshal.FreeHGlobal(structPtr);
            return obj;
        }
        /// <summary>
        /// 该函数将struct结构体转化为byte数组：
        /// </summary>
        /// <param name="structObj">结构体对象（由引用的类型定义的结构对象必须可以序列化）</param>
        /// <param name="index">起始索引</param>
        /// <returns></returns>
        public static System.Byte[] StructToBytes(System.Object structObj, System.Int32 index)
        {
            //得到结构体的大小
            int size = Marshal.SizeOf(structObj);
            //创建byte数组
            byte[] bytes = new byte[size + index];
            //分配结构体大小的内存空间
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            //将结构体拷到分配好的内存空间
            Marshal.StructureToPtr(structObj, structPtr, false);
            //从内存空间拷到byte数组
            Marshal.Copy(structPtr, bytes, index, size);
            //释放内存空间
            Marshal.FreeHGlobal(structPtr);
            //返回byte数组
            return bytes;
        }
    }
}

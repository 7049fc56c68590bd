/*
 * Seeds, strips and re-adds the demarcate lines drawn by the AxKoDraw controls, and sets up the
 * scale-setting dialog that goes with them. Each IPC_ method pushes four fixed lines, with ids 0
 * to 3 and the tag "#EDU#DiaoDin", into every window in wnds.KoWindows and then into
 * MultipleScreen, so both views hold the same set. AutoAddDefaultDiaoDin reads the lines back from
 * the first window and removes all of them everywhere. It then re-adds only the untagged ones,
 * under fresh ids that continue from GetDiaoDin_Count. SetScaleFormInit fills SetScaleform from
 * language and ini settings and wires its handlers, which redraw the scale, filter typed input or
 * open the calibration form on the active window.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using Veltetec.oTool;
using Veltetec.oTool.TheUpperToolbar;
using AxKoDrawLib;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm
    {
        /// <summary>
        /// The one CalibrationForm opened by SetScaleformbtbiaoding_Click. A new one is built only
        /// when this is null or disposed, so repeated clicks reuse the open form.
        /// </summary>
        public CalibrationForm cf;
        /// <summary>
        /// Dialog that SetScaleFormInit reads and wires up, so it must exist before that method
        /// runs.
        /// </summary>
        public SetScaleForm SetScaleform;
        /// <summary>
        /// Its BackColor is copied onto SetScaleform in SetScaleFormInit.
        /// </summary>
        public Veltetec.oTool.measure measure;
        /// <summary>
        /// Bt1's caption is reused as the text of SetScaleform.btRedo. The tool is also passed to
        /// FindControl before the calibration form opens.
        /// </summary>
        public Veltetec.oTool.TheUpperToolbar.ObjectTool objectTool;
        /// <summary>
        /// Passed to FindControl, along with objectTool and tabPage, before the calibration form
        /// opens.
        /// </summary>
        public Veltetec.oTool.TheUpperToolbar.ObjectTool DocobjectTool;
        /// <summary>
        /// Handed to _edit_drag_Click as the sender when local-camera preview is switched back in
        /// SetScaleFormInit and in the redo handler.
        /// </summary>
        private ToolStripButton t_draw;
        private Panel panel1;
        /// <summary>
        /// Mirror view that receives every KoAddDemarcate and KoRemoveDemarcate sent to
        /// wnds.KoWindows in this file, so its lines match the main windows. In local-camera
        /// preview it also receives KoShowScale.
        /// </summary>
        public AxKoDrawLib.AxKoDraw MultipleScreen;
        /// <summary>
        /// Passed to FindControl before the calibration form opens.
        /// </summary>
        public Veltetec.oComponent.TabControlEx tabPage;

        /// <summary>
        /// Adds four lines to every window for a 2592x1944 image, with ids 0 to 3 labelled CX23_4X
        /// to CX23_100X. The ids passed are always i, whatever lines already exist.
        /// </summary>
        private void IPC_800_olympus_cx23N2_Res2592x1944_Default_DiaoDin()
        {
             // Sent as the width and height arguments of all four calls. Only this pair and the
             // values in the switch differ between the IPC_ methods.
             int const_width = 2592;
            int const_height = 1944;
            //刻度线中添加默认标定线4个，分别是4X，10X,40X,100X
            for (int i = 0; i < 4; i++)
            {
                #region//调节参数
                // The slots are not in KoAddDemarcate's parameter order. Slot 0 becomes the id,
                // slot 3 the second argument, slot 2 (parsed as float) the third, slot 6 the
                // fourth, slot 4 the fifth, slot 1 the label, and slot 5 the final tag.
                object[] objdatas = new object[7];
                // i only runs from 0 to 3, so each case runs exactly once and no default branch is
                // reached.
                switch (i)
                {
                    case 0:
                        // Slot 0 holds a boxed int and slots 2 to 4 hold strings. Convert.ToInt32
                        // and float.Parse below accept both forms.
                        objdatas[0] = i;//0//唯一标识Id
                        objdatas[1] = "CX23_4X";//1标签//dResult//标定线的标签
                        objdatas[2] = "100".ToString();//2像素值//标定线对应的像素.
                        objdatas[3] = "71".ToString();//3标定线距离左边的屏幕上的距离.
                        objdatas[4] = "0".ToString();//4//标定线在垂直方向的一样，这个也是固定值0//标定线距离上边屏幕上的距离.
                        // AutoAddDefaultDiaoDin compares field 8 of each line it reads back
                        // against this exact string. Lines added with it are the ones that method
                        // drops, and every other tag is kept.
                        objdatas[5] = "#EDU#DiaoDin";//5默认//默认标识
                        objdatas[6] = 3;//6//线长，绘图时用的
                        break;
                    case 1:
                        objdatas[0] = i;//0
                        objdatas[1] = "CX23_10X";//1//dResult
                        objdatas[2] = "1000".ToString();//2//600
                        objdatas[3] = "1775".ToString();//3//200
                        objdatas[4] = "0".ToString();//4
                        objdatas[5] = "#EDU#DiaoDin";//5
                        objdatas[6] = 3;//6
                        break;
                    case 2:
                        objdatas[0] = i;//0
                        objdatas[1] = "CX23_40X";//1//dResult
                        objdatas[2] = "100".ToString();//2//600
                        objdatas[3] = "710".ToString();//3//200
                        objdatas[4] = "0".ToString();//4
                        objdatas[5] = "#EDU#DiaoDin";//5
                        objdatas[6] = 3;//6
                        break;
                    case 3:
                        objdatas[0] = i;//0
                        objdatas[1] = "CX23_100X";//1//dResult
                        objdatas[2] = "100".ToString();//2//600
                        objdatas[3] = "1775".ToString();//3//200
                        objdatas[4] = "0".ToString();//4
                        objdatas[5] = "#EDU#DiaoDin";;//5//EX
                        objdatas[6] = 3;//6
                        break;
                }

                #endregion

                // Every window gets the same line. MultipleScreen is updated after the loop so the
                // mirror holds the same set.
                foreach (AxKoDraw axkodraw in wnds.KoWindows)
                {

                    // Trace for i = 0: KoAddDemarcate(0, 71, 100f, 3, 0, "CX23_4X", 2592, 1944,
                    // "#EDU#DiaoDin").
                    axkodraw.KoAddDemarcate(Convert.ToInt32(objdatas[0]), Convert.ToInt32(objdatas[3]), float.Parse(objdatas[2].ToString()), Convert.ToInt32(objdatas[6].ToString()), Convert.ToInt32(objdatas[4]), objdatas[1].ToString(), const_width, const_height, objdatas[5].ToString());


                }
                // Same arguments as the window loop, so the mirror line carries the same id and
                // tag.
                MultipleScreen.KoAddDemarcate(Convert.ToInt32(objdatas[0]), Convert.ToInt32(objdatas[3]), float.Parse(objdatas[2].ToString()), Convert.ToInt32(objdatas[6].ToString()), Convert.ToInt32(objdatas[4]), objdatas[1].ToString(), const_width, const_height, objdatas[5].ToString());
            }


        }

        /// <summary>
        /// Same 2592x1944 size as the method above, with different pixel and distance values in
        /// slots 2 and 3.
        /// </summary>
        private void IPC_500_olympus_cx23N2_Res2592x1944_Default_DiaoDin()
        {
            int const_width = 2592;
            int const_height = 1944;
            //刻度线中添加默认标定线4个，分别是4X，10X,40X,100X
            for (int i = 0; i < 4; i++)
            {
                #region//调节参数
                object[] objdatas = new object[7];
                switch (i)
                {
                    case 0:
                        objdatas[0] = i;//0//唯一标识Id
                        objdatas[1] = "CX23_4X";//1标签//dResult//标定线的标签
                        // Trace for i = 0: KoAddDemarcate(0, 7082, 10000f, 3, 0, "CX23_4X", 2592,
                        // 1944, "#EDU#DiaoDin").
                        objdatas[2] = "10000".ToString();//2像素值//标定线对应的像素.
                        objdatas[3] = "7082".ToString();//3标定线距离左边的屏幕上的距离.
                        objdatas[4] = "0".ToString();//4//标定线在垂直方向的一样，这个也是固定值0//标定线距离上边屏幕上的距离.
                        objdatas[5] = "#EDU#DiaoDin";//5默认//默认标识
                        objdatas[6] = 3;//6//线长，绘图时用的
                        break;
                    case 1:
                        objdatas[0] = i;//0
                        objdatas[1] = "CX23_10X";//1//dResult
                        objdatas[2] = "1000".ToString();//2//600
                        objdatas[3] = "1771".ToString();//3//200
                        objdatas[4] = "0".ToString();//4
                        objdatas[5] = "#EDU#DiaoDin";//5
                        objdatas[6] = 3;//6
                        break;
                    case 2:
                        objdatas[0] = i;//0
                        objdatas[1] = "CX23_40X";//1//dResult
                        objdatas[2] = "1000".ToString();//2//600
                        objdatas[3] = "7082".ToString();//3//200
                        objdatas[4] = "0".ToString();//4
                        objdatas[5] = "#EDU#DiaoDin";//5
                        objdatas[6] = 3;//6
                        break;
                    case 3:
                        objdatas[0] = i;//0
                        objdatas[1] = "CX23_100X";//1//dResult
                        objdatas[2] = "100".ToString();//2//600
                        objdatas[3] = "1771".ToString();//3//200
                        objdatas[4] = "0".ToString();//4
                        objdatas[5] = "#EDU#DiaoDin";;//5//EX
                        objdatas[6] = 3;//6
                        break;
                }

                #endregion

                foreach (AxKoDraw axkodraw in wnds.KoWindows)
                {

                    // Identical call pattern to the first IPC_ method. Only the switch values
                    // differ.
                    axkodraw.KoAddDemarcate(Convert.ToInt32(objdatas[0]), Convert.ToInt32(objdatas[3]), float.Parse(objdatas[2].ToString()), Convert.ToInt32(objdatas[6].ToString()), Convert.ToInt32(objdatas[4]), objdatas[1].ToString(), const_width, const_height, objdatas[5].ToString());


                }
                MultipleScreen.KoAddDemarcate(Convert.ToInt32(objdatas[0]), Convert.ToInt32(objdatas[3]), float.Parse(objdatas[2].ToString()), Convert.ToInt32(objdatas[6].ToString()), Convert.ToInt32(objdatas[4]), objdatas[1].ToString(), const_width, const_height, objdatas[5].ToString());
            }


        }

        /// <summary>
        /// Four lines for a 2560x1920 image, with ids, labels and tag as in the methods above.
        /// </summary>
        private void IPC_500_olympus_cx23N2_Res2560x1920_Default_DiaoDin()
        {
            int const_width = 2560;
            int const_height = 1920;
            //刻度线中添加默认标定线4个，分别是4X，10X,40X,100X
            for (int i = 0; i < 4; i++)
            {
                #region//调节参数
                object[] objdatas = new object[7];
                switch (i)
                {
                    case 0:
                        objdatas[0] = i;//0//唯一标识Id
                        objdatas[1] = "CX23_4X";//1标签//dResult//标定线的标签
                        objdatas[2] = "1000".ToString();//2像素值//标定线对应的像素.
                        objdatas[3] = "700".ToString();//3标定线距离左边的屏幕上的距离.
                        objdatas[4] = "0".ToString();//4//标定线在垂直方向的一样，这个也是固定值0//标定线距离上边屏幕上的距离.
                        objdatas[5] = "#EDU#DiaoDin";//5默认//默认标识
                        objdatas[6] = 3;//6//线长，绘图时用的
                        break;
                    case 1:
                        objdatas[0] = i;//0
                        objdatas[1] = "CX23_10X";//1//dResult
                        objdatas[2] = "1000".ToString();//2//600
                        // Trace for i = 1: KoAddDemarcate(1, 1749, 1000f, 3, 0, "CX23_10X", 2560,
                        // 1920, "#EDU#DiaoDin").
                        objdatas[3] = "1749".ToString();//3//200
                        objdatas[4] = "0".ToString();//4
                        objdatas[5] = "#EDU#DiaoDin";//5
                        objdatas[6] = 3;//6
                        break;
                    case 2:
                        objdatas[0] = i;//0
                        objdatas[1] = "CX23_40X";//1//dResult
                        objdatas[2] = "100".ToString();//2//600
                        objdatas[3] = "700".ToString();//3//200
                        objdatas[4] = "0".ToString();//4
                        objdatas[5] = "#EDU#DiaoDin";//5
                        objdatas[6] = 3;//6
                        break;
                    case 3:
                        objdatas[0] = i;//0
                        objdatas[1] = "CX23_100X";//1//dResult
                        objdatas[2] = "100".ToString();//2//600
                        objdatas[3] = "1749".ToString();//3//200
                        objdatas[4] = "0".ToString();//4
                        objdatas[5] = "#EDU#DiaoDin";;//5//EX
                        objdatas[6] = 3;//6
                        break;
                }

                #endregion

                foreach (AxKoDraw axkodraw in wnds.KoWindows)
                {

                    axkodraw.KoAddDemarcate(Convert.ToInt32(objdatas[0]), Convert.ToInt32(objdatas[3]), float.Parse(objdatas[2].ToString()), Convert.ToInt32(objdatas[6].ToString()), Convert.ToInt32(objdatas[4]), objdatas[1].ToString(), const_width, const_height, objdatas[5].ToString());


                }
                MultipleScreen.KoAddDemarcate(Convert.ToInt32(objdatas[0]), Convert.ToInt32(objdatas[3]), float.Parse(objdatas[2].ToString()), Convert.ToInt32(objdatas[6].ToString()), Convert.ToInt32(objdatas[4]), objdatas[1].ToString(), const_width, const_height, objdatas[5].ToString());
            }
        }

        /// <summary>
        /// Four lines for a 2048x1536 image.
        /// </summary>
        private void IPC_500_olympus_cx23N2_Res2048x1536_Default_DiaoDin()
        {
            int const_width = 2048;
            int const_height = 1536;
            //刻度线中添加默认标定线4个，分别是4X，10X,40X,100X
            for (int i = 0; i < 4; i++)
            {
                #region//调节参数
                object[] objdatas = new object[7];
                switch (i)
                {
                    case 0:
                        objdatas[0] = i;//0//唯一标识Id
                        objdatas[1] = "CX23_4X";//1标签//dResult//标定线的标签
                        objdatas[2] = "1000".ToString();//2像素值//标定线对应的像素.
                        objdatas[3] = "560".ToString();//3标定线距离左边的屏幕上的距离.
                        objdatas[4] = "0".ToString();//4//标定线在垂直方向的一样，这个也是固定值0//标定线距离上边屏幕上的距离.
                        objdatas[5] = "#EDU#DiaoDin";//5默认//默认标识
                        objdatas[6] = 3;//6//线长，绘图时用的
                        break;
                    case 1:
                        objdatas[0] = i;//0
                        objdatas[1] = "CX23_10X";//1//dResult
                        objdatas[2] = "1000".ToString();//2//600
                        objdatas[3] = "1399".ToString();//3//200
                        objdatas[4] = "0".ToString();//4
                        objdatas[5] = "#EDU#DiaoDin";//5
                        objdatas[6] = 3;//6
                        break;
                    case 2:
                        objdatas[0] = i;//0
                        objdatas[1] = "CX23_40X";//1//dResult
                        objdatas[2] = "1000".ToString();//2//600
                        // Trace for i = 2: KoAddDemarcate(2, 5596, 1000f, 3, 0, "CX23_40X", 2048,
                        // 1536, "#EDU#DiaoDin").
                        objdatas[3] = "5596".ToString();//3//200
                        objdatas[4] = "0".ToString();//4
                        objdatas[5] = "#EDU#DiaoDin";//5
                        objdatas[6] = 3;//6
                        break;
                    case 3:
                        objdatas[0] = i;//0
                        objdatas[1] = "CX23_100X";//1//dResult
                        objdatas[2] = "100".ToString();//2//600
                        objdatas[3] = "1399".ToString();//3//200
                        objdatas[4] = "0".ToString();//4
                        objdatas[5] = "#EDU#DiaoDin";;//5//EX
                        objdatas[6] = 3;//6
                        break;
                }

                #endregion

                foreach (AxKoDraw axkodraw in wnds.KoWindows)
                {

                    axkodraw.KoAddDemarcate(Convert.ToInt32(objdatas[0]), Convert.ToInt32(objdatas[3]), float.Parse(objdatas[2].ToString()), Convert.ToInt32(objdatas[6].ToString()), Convert.ToInt32(objdatas[4]), objdatas[1].ToString(), const_width, const_height, objdatas[5].ToString());


                }
                MultipleScreen.KoAddDemarcate(Convert.ToInt32(objdatas[0]), Convert.ToInt32(objdatas[3]), float.Parse(objdatas[2].ToString()), Convert.ToInt32(objdatas[6].ToString()), Convert.ToInt32(objdatas[4]), objdatas[1].ToString(), const_width, const_height, objdatas[5].ToString());
            }
        }


        /// <summary>
        /// Four lines for a 1920x1080 image.
        /// </summary>
        private void IPC_500_olympus_cx23N2_Res1920x1080_Default_DiaoDin()
        {
            int const_width = 1920;
            int const_height = 1080;
            //刻度线中添加默认标定线4个，分别是4X，10X,40X,100X
            for (int i = 0; i < 4; i++)
            {
                #region//调节参数
                object[] objdatas = new object[7];
                switch (i)
                {
                    case 0:
                        objdatas[0] = i;//0//唯一标识Id
                        objdatas[1] = "CX23_4X";//1标签//dResult//标定线的标签
                        objdatas[2] = "1000".ToString();//2像素值//标定线对应的像素.
                        objdatas[3] = "525".ToString();//3标定线距离左边的屏幕上的距离.
                        objdatas[4] = "0".ToString();//4//标定线在垂直方向的一样，这个也是固定值0//标定线距离上边屏幕上的距离.
                        objdatas[5] = "#EDU#DiaoDin";//5默认//默认标识
                        objdatas[6] = 3;//6//线长，绘图时用的
                        break;
                    case 1:
                        objdatas[0] = i;//0
                        objdatas[1] = "CX23_10X";//1//dResult
                        objdatas[2] = "1000".ToString();//2//600
                        objdatas[3] = "1311".ToString();//3//200
                        objdatas[4] = "0".ToString();//4
                        objdatas[5] = "#EDU#DiaoDin";//5
                        objdatas[6] = 3;//6
                        break;
                    case 2:
                        objdatas[0] = i;//0
                        objdatas[1] = "CX23_40X";//1//dResult
                        objdatas[2] = "1000".ToString();//2//600
                        objdatas[3] = "5246".ToString();//3//200
                        objdatas[4] = "0".ToString();//4
                        objdatas[5] = "#EDU#DiaoDin";//5
                        objdatas[6] = 3;//6
                        break;
                    case 3:
                        objdatas[0] = i;//0
                        objdatas[1] = "CX23_100X";//1//dResult
                        objdatas[2] = "1000".ToString();//2//600
                        // Trace for i = 3: KoAddDemarcate(3, 13115, 1000f, 3, 0, "CX23_100X",
                        // 1920, 1080, "#EDU#DiaoDin").
                        objdatas[3] = "13115".ToString();//3//200
                        objdatas[4] = "0".ToString();//4
                        objdatas[5] = "#EDU#DiaoDin";;//5//EX
                        objdatas[6] = 3;//6
                        break;
                }

                #endregion

                foreach (AxKoDraw axkodraw in wnds.KoWindows)
                {

                    axkodraw.KoAddDemarcate(Convert.ToInt32(objdatas[0]), Convert.ToInt32(objdatas[3]), float.Parse(objdatas[2].ToString()), Convert.ToInt32(objdatas[6].ToString()), Convert.ToInt32(objdatas[4]), objdatas[1].ToString(), const_width, const_height, objdatas[5].ToString());


                }
                MultipleScreen.KoAddDemarcate(Convert.ToInt32(objdatas[0]), Convert.ToInt32(objdatas[3]), float.Parse(objdatas[2].ToString()), Convert.ToInt32(objdatas[6].ToString()), Convert.ToInt32(objdatas[4]), objdatas[1].ToString(), const_width, const_height, objdatas[5].ToString());
            }

        }

        /// <summary>
        /// Same 1920x1080 size as the method above. Only the slot 3 values differ, such as 584
        /// against 525 for the CX23_4X line.
        /// </summary>
        private void IPC_200_olympus_cx23N2_Res1920x1080_Default_DiaoDin()
        {
            int const_width = 1920;
            int const_height = 1080;
            //刻度线中添加默认标定线4个，分别是4X，10X,40X,100X
            for (int i = 0; i < 4; i++)
            {
                #region//调节参数
                object[] objdatas = new object[7];
                switch (i)
                {
                    case 0:
                        objdatas[0] = i;//0//唯一标识Id
                        objdatas[1] = "CX23_4X";//1标签//dResult//标定线的标签
                        objdatas[2] = "1000".ToString();//2像素值//标定线对应的像素.
                        objdatas[3] = "584".ToString();//3标定线距离左边的屏幕上的距离.
                        objdatas[4] = "0".ToString();//4//标定线在垂直方向的一样，这个也是固定值0//标定线距离上边屏幕上的距离.
                        objdatas[5] = "#EDU#DiaoDin";//5默认//默认标识
                        objdatas[6] = 3;//6//线长，绘图时用的
                        break;
                    case 1:
                        objdatas[0] = i;//0
                        objdatas[1] = "CX23_10X";//1//dResult
                        objdatas[2] = "1000".ToString();//2//600
                        objdatas[3] = "1455".ToString();//3//200
                        objdatas[4] = "0".ToString();//4
                        objdatas[5] = "#EDU#DiaoDin";//5
                        objdatas[6] = 3;//6
                        break;
                    case 2:
                        objdatas[0] = i;//0
                        objdatas[1] = "CX23_40X";//1//dResult
                        objdatas[2] = "1000".ToString();//2//600
                        objdatas[3] = "5836".ToString();//3//200
                        objdatas[4] = "0".ToString();//4
                        objdatas[5] = "#EDU#DiaoDin";//5
                        objdatas[6] = 3;//6
                        break;
                    case 3:
                        objdatas[0] = i;//0
                        objdatas[1] = "CX23_100X";//1//dResult
                        objdatas[2] = "1000".ToString();//2//600
                        objdatas[3] = "14555".ToString();//3//200
                        objdatas[4] = "0".ToString();//4
                        objdatas[5] = "#EDU#DiaoDin";;//5//EX
                        objdatas[6] = 3;//6
                        break;
                }

                #endregion

                foreach (AxKoDraw axkodraw in wnds.KoWindows)
                {

                    axkodraw.KoAddDemarcate(Convert.ToInt32(objdatas[0]), Convert.ToInt32(objdatas[3]), float.Parse(objdatas[2].ToString()), Convert.ToInt32(objdatas[6].ToString()), Convert.ToInt32(objdatas[4]), objdatas[1].ToString(), const_width, const_height, objdatas[5].ToString());


                }
                MultipleScreen.KoAddDemarcate(Convert.ToInt32(objdatas[0]), Convert.ToInt32(objdatas[3]), float.Parse(objdatas[2].ToString()), Convert.ToInt32(objdatas[6].ToString()), Convert.ToInt32(objdatas[4]), objdatas[1].ToString(), const_width, const_height, objdatas[5].ToString());
            }

        }

        //function:获取最后一条刻度标定的下标
        private int GetDiaoDin_Count()
        {
            //先去判断当前显示的界面是否有刻度线。
            try
            {
                // Reads from window 0 only and overwrites the shared strDemarcate field. An empty
                // KoWindows throws here and lands in the catch, returning -1.
                strDemarcate = wnds.KoWindows[0].KoGetDemarcate();
                // A null result passes this test, and the Split below then throws, so the method
                // returns -1.
                if (strDemarcate != "")
                {
                    // Row 0 is a header and the last element is whatever follows the final
                    // newline, so only rows 1 to Length-2 are treated as entries.
                    string[] alldiaodin = strDemarcate.Split('\n');//获取每一条刻度线的信息
                    //获取第一条数据，来查看起始Id
                    string[] first = alldiaodin[0].Split(',');
                    // Stays "0" when no entry rows exist, for example when the text holds only the
                    // header and the trailing element.
                    string endindex = "0";
                    // Each pass overwrites endindex, so the result is the id of the last entry
                    // row, not a count or a maximum. Rows with ids 0, 1, 5 give 5, and rows with
                    // ids 5, 2 give 2.
                    for (int i = 1; i < alldiaodin.Length - 1; i++)//过滤掉最后的我们需要的图形nul标识
                    {
                        string[] array = alldiaodin[i].Split(',');
                        endindex = array[0];
                        //上面的操作是获取数据里面的下标变化
                    }
                    // A non-numeric id raises FormatException, which the catch turns into -1.
                    return int.Parse(endindex);
                }
                else
                {
                    // No lines at all gives 0. The first line AutoAddDefaultDiaoDin then re-adds
                    // gets id 1.
                    return 0;
                }
            }
            catch (Exception)
            {

                // -1 marks a failed read, and AutoAddDefaultDiaoDin skips the re-add step on this
                // value.
                return -1;
            }

        }

        //自动适配刻度标定线
        private void AutoAddDefaultDiaoDin()
        {
            //先去判断当前显示的界面是否有刻度线。
            strDemarcate = wnds.KoWindows[0].KoGetDemarcate();
            // Both lists are shared fields rebuilt on each call. Clearing them first keeps ids
            // from an earlier call out of this round's removal and re-add.
            AllDiaoDinId.Clear();
            NoDefalut_DiaoDin.Clear();
            // With an empty read both lists stay empty, the removal loop does nothing and only the
            // GetDiaoDin_Count step runs.
            if (strDemarcate != "")
            {
                string[] alldiaodin = strDemarcate.Split('\n');//获取每一条刻度线的信息
                //获取第一条数据，来查看起始Id
                string[] first = alldiaodin[0].Split(',');//获取一条信息的详细内容
                // The header row must start with two numbers. A parse failure here is not caught
                // in this method, so it stops before anything is removed.
                int startindex = int.Parse(first[0]);
                float normalxbili = float.Parse(first[1]);
                // Uses the same row range as GetDiaoDin_Count. Each row needs at least nine comma
                // fields, or array[8] throws IndexOutOfRangeException.
                for (int i = 1; i < alldiaodin.Length - 1; i++)//过滤掉最后的我们需要的图形nul标识
                {
                    string[] array = alldiaodin[i].Split(',');
                    string sid = array[0];
                    string DiaoDinIndex = i.ToString();
                    string DiaoDinName = array[1];
                    // Round-trips the pixel value through float, so "100.0" is stored as "100". A
                    // non-numeric value throws.
                    string DiaoDinPix = float.Parse(array[2]).ToString();
                    string DiaoDinLeight = array[3];
                    string DiaoDinUilu = array[4];
                    string DiaoDinEX = array[5];
                    string DiaoDinXiaoShuDian = array[8];
                    // Go by position, not by the local names. The re-add call reads slots 3, 2, 6,
                    // 4, 1, 7, 8, 5 like the IPC_ methods, and those slots hold row fields 1 to 8
                    // in that order. So row field k is sent back as KoAddDemarcate parameter k+1,
                    // with the id replaced.
                    object[] AddData = new object[9]//新建参数
                    {
                        sid,
                        DiaoDinEX,
                        DiaoDinPix,
                        DiaoDinName,
                        array[4],
                        array[8],
                        array[3],
                        array[6],
                        array[7],
                    };
                    // Field 8 is the slot the IPC_ methods fill with "#EDU#DiaoDin" as their last
                    // argument. Rows with exactly that tag are dropped, and all others are kept
                    // for re-adding.
                    if (array[8].ToString() == "#EDU#DiaoDin")

                    {
                        //默认标定线不保存
                    }
                    else
                    {
                        NoDefalut_DiaoDin.Add(AddData);
                    }
                    // Every row's id is recorded, default or not, so the loop below clears all
                    // lines, including the ones that will be re-added.
                    AllDiaoDinId.Add(int.Parse(sid));

                }

            }
            // Each id is removed from every window and from MultipleScreen, keeping both views
            // matched.
            for (int i = 0; i < AllDiaoDinId.Count; i++)
            {
                foreach (AxKoDraw axkodraw in wnds.KoWindows)
                {
                    axkodraw.KoRemoveDemarcate(AllDiaoDinId[i]);
                }
                MultipleScreen.KoRemoveDemarcate(AllDiaoDinId[i]);
            }
            //--------------------------下面的操作是将剩余没有增加的刻度标定线增加上去，并把标识部分重新下标计数
            int tempindex = GetDiaoDin_Count();
            // tempindex comes from a fresh read after the removals: the id of the last line still
            // present, or 0 if none remain. On -1 the kept lines are not re-added.
            if (tempindex != -1)
            {
                for (int i = 0; i < NoDefalut_DiaoDin.Count; i++)
                {
                    // Incremented before use, so ids continue from tempindex+1. With nothing left,
                    // two kept lines come back as 1 and 2, whatever ids they had before.
                    tempindex++;
                    foreach (AxKoDraw axkodraw in wnds.KoWindows)
                    {
                        // Fields 1, 3, 4, 6 and 7 must be whole numbers and field 2 a float.
                        // Otherwise Convert or Parse throws partway through, after some windows
                        // already hold the line.
                        axkodraw.KoAddDemarcate(Convert.ToInt32(tempindex), Convert.ToInt32(NoDefalut_DiaoDin[i][3]), float.Parse(NoDefalut_DiaoDin[i][2].ToString()), Convert.ToInt32(NoDefalut_DiaoDin[i][6].ToString()), Convert.ToInt32(NoDefalut_DiaoDin[i][4]), NoDefalut_DiaoDin[i][1].ToString(), Convert.ToInt32(NoDefalut_DiaoDin[i][7]), Convert.ToInt32(NoDefalut_DiaoDin[i][8]), NoDefalut_DiaoDin[i][5].ToString());
                        //绘制主显示区的方框刻度标定线。
                    }

                    // The mirror gets the same renumbered line after the main windows.
                    MultipleScreen.KoAddDemarcate(Convert.ToInt32(tempindex), Convert.ToInt32(NoDefalut_DiaoDin[i][3]), float.Parse(NoDefalut_DiaoDin[i][2].ToString()), Convert.ToInt32(NoDefalut_DiaoDin[i][6].ToString()), Convert.ToInt32(NoDefalut_DiaoDin[i][4]), NoDefalut_DiaoDin[i][1].ToString(), Convert.ToInt32(NoDefalut_DiaoDin[i][7]), Convert.ToInt32(NoDefalut_DiaoDin[i][8]), NoDefalut_DiaoDin[i][5].ToString());
                }
            }
        }

        /// <summary>
        /// 添加自定义标定线
        /// </summary>
        public void AddDiaoDin_data_To_kodraw(System.Text.StringBuilder sid, System.Text.StringBuilder DiaoDinName, System.Text.StringBuilder DiaoDinPix, System.Text.StringBuilder DiaoDinLeight, System.Text.StringBuilder DiaoDinUilu, System.Text.StringBuilder DiaoDinEX, System.Text.StringBuilder DiaoDinXiaoShuDian, System.Text.StringBuilder DiaoDinWidth, System.Text.StringBuilder DiaoDinHeight)
        {
            // Adds one line built from caller text, first to every window and then to
            // MultipleScreen. Argument order is sid, DiaoDinLeight, DiaoDinPix as float,
            // DiaoDinXiaoShuDian, DiaoDinUilu, DiaoDinName, width, height, DiaoDinEX. Only sid,
            // DiaoDinLeight, DiaoDinWidth and DiaoDinHeight go through StringBuilderToInt32 and
            // become 0 when null. The other five are dereferenced directly and must not be null.
            foreach (AxKoDraw axkodraw in wnds.KoWindows)
            {
                //dResult//标定线的标签
                axkodraw.KoAddDemarcate(StringBuilderToInt32(sid), StringBuilderToInt32(DiaoDinLeight), float.Parse(DiaoDinPix.ToString()), Convert.ToInt32(DiaoDinXiaoShuDian.ToString()), Convert.ToInt32(DiaoDinUilu.ToString()), DiaoDinName.ToString(), StringBuilderToInt32(DiaoDinWidth), StringBuilderToInt32(DiaoDinHeight), DiaoDinEX.ToString());


            }
            // If a value fails to parse, windows earlier in the loop already hold the line while
            // MultipleScreen does not.
            MultipleScreen.KoAddDemarcate(StringBuilderToInt32(sid), StringBuilderToInt32(DiaoDinLeight), float.Parse(DiaoDinPix.ToString()), Convert.ToInt32(DiaoDinXiaoShuDian.ToString()), Convert.ToInt32(DiaoDinUilu.ToString()), DiaoDinName.ToString(), StringBuilderToInt32(DiaoDinWidth), StringBuilderToInt32(DiaoDinHeight), DiaoDinEX.ToString());

        }

        /// <summary>
        /// A null builder gives 0. Otherwise the text must be a whole number, so "12" gives 12 and
        /// an empty builder throws FormatException.
        /// </summary>
        private static int StringBuilderToInt32(System.Text.StringBuilder value)
        {
            return value == null ? 0 : Convert.ToInt32(value.ToString());
        }

        #region//标定工具栏===================================================================
        //initFrame
        public void SetScaleFormInit()
        {
            // The dialog takes the measure toolbar's background and this form's foreground. The
            // combo and panel then copy the dialog's new BackColor, so this line must run first.
            this.SetScaleform.BackColor = this.measure.BackColor;
            this.SetScaleform.ForeColor = this.ForeColor;
            this.SetScaleform.cbScaleUnit.BackColor = this.SetScaleform.BackColor;
            this.SetScaleform.cbScaleUnit.ForeColor = this.ForeColor;
            this.SetScaleform.lbScaleUnit.ForeColor = this.ForeColor;

            this.SetScaleform.panel1.BackColor = this.SetScaleform.BackColor;
            foreach (Control crol in this.SetScaleform.Controls)
            {
                // Only direct children of the dialog get frame.CurFont. Controls nested inside
                // containers are not visited by this loop.
                crol.Font = this.frame.CurFont;
            }
            // Captions come from the "SetScaleForm" section of the language ini, one key per
            // control.
            this.SetScaleform.lbLength.Text = oLang.oReadLangFromIni("SetScaleForm", "Text_lblength");
            this.SetScaleform.lbWidth.Text = oLang.oReadLangFromIni("SetScaleForm", "Text_lbWidth");
            // Chained assignment: both labels receive the same Text_lbColor caption.
            this.SetScaleform.lbbackdropColor.Text = this.SetScaleform.lbColor.Text = oLang.oReadLangFromIni("SetScaleForm", "Text_lbColor");
            this.SetScaleform.lbScaleUnit.Text = oLang.oReadLangFromIni("SetScaleForm", "Text_lbScaleUnit");
            this.SetScaleform.ckbackdrop.Text = oLang.oReadLangFromIni("SetScaleForm", "Text_ckbackdrop");
            this.SetScaleform.btOK.Text = oLang.oReadLangFromIni("SetScaleForm", "Text_btOK");
            this.SetScaleform.btCancel.Text = oLang.oReadLangFromIni("SetScaleForm", "Text_btCancel");
            this.SetScaleform.Text = oLang.oReadLangFromIni("SetScaleForm", "Text_SetScaleForm");
            // The redo button reuses objectTool.Bt1's caption, so objectTool must be set before
            // this runs.
            this.SetScaleform.btRedo.Text = this.objectTool.Bt1.Text;
            // This default width stays if the ini read below fails before it reaches the width
            // key.
            this.SetScaleform.txtWidth.Text = "3";
            #region//=================================隐藏标定工具栏的标尺按钮，在长连接转长短连接时不能调节标尺
            // Hidden on each call, while its Click handler is still wired below.
            this.SetScaleform.btbiaoding.Visible = false;
            #endregion
            // Index 0 is the fallback when the ini read fails. The combo must hold at least one
            // item, or this throws.
            this.SetScaleform.cbScaleUnit.SelectedIndex = 0;
            // Each handler is removed before being added, so calling this method again leaves one
            // subscription instead of stacking several.
            this.SetScaleform.btOK.Click -= new EventHandler(SetScaleformbtOK_Click);
            this.SetScaleform.btOK.Click += new EventHandler(SetScaleformbtOK_Click);
            this.SetScaleform.btCancel.Click -= new EventHandler(SetScaleformbtCancel_Click);
            this.SetScaleform.btCancel.Click += new EventHandler(SetScaleformbtCancel_Click);
            this.SetScaleform.txtLength.KeyPress -= new KeyPressEventHandler(txtLength_KeyPress);
            this.SetScaleform.txtLength.KeyPress += new KeyPressEventHandler(txtLength_KeyPress);
            this.SetScaleform.txtWidth.KeyPress -= new KeyPressEventHandler(txtWidth_KeyPress);
            this.SetScaleform.txtWidth.KeyPress += new KeyPressEventHandler(txtWidth_KeyPress);
            this.SetScaleform.btRedo.Click -= new EventHandler(SetScaleform_btRedo_Click);
            this.SetScaleform.btRedo.Click += new EventHandler(SetScaleform_btRedo_Click);
            this.SetScaleform.btbiaoding.Click -= new EventHandler(SetScaleformbtbiaoding_Click);
            this.SetScaleform.btbiaoding.Click += new EventHandler(SetScaleformbtbiaoding_Click);
            #region//点击完确定按钮之后会造成操作模式发生改变，导致画线工具没有在显示却还可以通过刻度线设置；这里要先切换回原来的操作模式刻度线设置为默认操作
            // Only local-camera mode (IsIPCAM_mode 0) in Preview is switched through
            // _edit_drag_Click, with t_draw as sender and no event args.
            if (IsIPCAM_mode == 0)
            {
                if (this.frame.AppMode == AppMode.Preview)
                    _edit_drag_Click(t_draw, null);
            }
            #endregion

            //读取标定线工具栏的设置信息
            try
            {
                // Every ScaleParam key is read from one ini file: SettingIniFilePath, then
                // "\setting\app\", then the product name with ".ini".
                string tempbackdrop = oLang.oReadStringFromIni("ScaleParam", "ckbackdrop", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
                // The comparison ignores case, so "True" or "TRUE" checks the box and any other
                // string clears it.
                if (tempbackdrop.ToLower() == "true")
                    this.SetScaleform.ckbackdrop.Checked = true;
                else
                    this.SetScaleform.ckbackdrop.Checked = false;
                string scaleunitindex = oLang.oReadStringFromIni("ScaleParam", "cbScaleUnit", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
                // An empty or non-numeric value, or an index outside the combo's items, throws.
                // That leaves the try, so length, width and both colours keep their earlier
                // values.
                this.SetScaleform.cbScaleUnit.SelectedIndex = int.Parse(scaleunitindex);
                string scalelength = oLang.oReadStringFromIni("ScaleParam", "ScaleLength", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
                // Length and width text are copied as read, without the filtering the KeyPress
                // handlers apply to typing.
                this.SetScaleform.txtLength.Text = scalelength;
                string scalewidth = oLang.oReadStringFromIni("ScaleParam", "ScaleWidht", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
                this.SetScaleform.txtWidth.Text = scalewidth;
                string stra = oLang.oReadStringFromIni("ScaleParam", "ScaleColorA", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
                string strr = oLang.oReadStringFromIni("ScaleParam", "ScaleColorR", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
                string strg = oLang.oReadStringFromIni("ScaleParam", "ScaleColorG", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
                string strb = oLang.oReadStringFromIni("ScaleParam", "ScaleColorB", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
                // Each component must parse and lie in 0 to 255, or Color.FromArgb throws and the
                // remaining settings are skipped.
                int a = int.Parse(stra);
                int r = int.Parse(strr);
                int g = int.Parse(strg);
                int b = int.Parse(strb);
                // colorControl1 holds the scale colour. colorControl2 below holds the backdrop
                // colour, which is editable only while ckbackdrop is checked.
                this.SetScaleform.colorControl1.SelectedColor = System.Drawing.Color.FromArgb(a, r, g, b);
                string fronta = oLang.oReadStringFromIni("ScaleParam", "backdropScaleColorA", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
                string frontr = oLang.oReadStringFromIni("ScaleParam", "backdropScaleColorR", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
                string frontg = oLang.oReadStringFromIni("ScaleParam", "backdropScaleColorG", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
                string frontb = oLang.oReadStringFromIni("ScaleParam", "backdropScaleColorB", AppSetZentatoId.Variables.SettingIniFilePath + "\\setting\\app\\" + this.frame.AppProductName + ".ini");
                int fa = int.Parse(fronta);
                int fr = int.Parse(frontr);
                int fg = int.Parse(frontg);
                int fb = int.Parse(frontb);
                this.SetScaleform.colorControl2.SelectedColor = System.Drawing.Color.FromArgb(fa, fr, fg, fb);

            }
            catch (Exception)
            {
            }

            // Syncs colorControl2's enabled state with the loaded checkbox. The handler is
            // detached and reattached in both branches, so it ends with one subscription, as with
            // the pairs above.
            if (this.SetScaleform.ckbackdrop.Checked)
            {
                this.SetScaleform.ckbackdrop.CheckedChanged -= new EventHandler(SetScaleformckbackdrop_CheckedChanged);
                SetScaleform.colorControl2.Enabled = true;
                this.SetScaleform.ckbackdrop.CheckedChanged += new EventHandler(SetScaleformckbackdrop_CheckedChanged);
            }
            else
            {
                this.SetScaleform.ckbackdrop.CheckedChanged -= new EventHandler(SetScaleformckbackdrop_CheckedChanged);
                SetScaleform.colorControl2.Enabled = false;
                this.SetScaleform.ckbackdrop.CheckedChanged += new EventHandler(SetScaleformckbackdrop_CheckedChanged);
            }
        }
        //重绘标定线
        private void SetScaleform_btRedo_Click(object sender, EventArgs e)
        {
            //windows local camera
            if (this.frame.AppMode == AppMode.Preview)
            {
                // In Preview, IsIPCAM_mode 0 targets MultipleScreen. Any other value targets the
                // selected camera's own window.
                if (IsIPCAM_mode == 0)
                {
                    // KoShowScale(0) goes to the mirror view, then the form is switched back
                    // through _edit_drag_Click as in SetScaleFormInit.
                    this.MultipleScreen.KoShowScale(0);
                    _edit_drag_Click(t_draw, null);
                }
                else//IPCAMera
                {
                    CamUi camui = this.frame.SelectedCam;
                    // With no camera selected, nothing is redrawn.
                    if (camui == null) return;
                    camui.KoWnd.KoShowScale(0);
                }
            }
            else if (this.frame.AppMode == AppMode.Doc)
            {
                // In Doc mode only the selected window gets the call, and SelectedWindowIndex must
                // be a valid index. Other modes do nothing.
                this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoShowScale(0);
            }
        }
        //改变背景复选框
        private void SetScaleformckbackdrop_CheckedChanged(object sender, EventArgs e)
        {
            // colorControl2 stays usable only while the backdrop box is checked, the same rule
            // SetScaleFormInit applies on load.
            if (this.SetScaleform.ckbackdrop.Checked)
            {
                this.SetScaleform.colorControl2.Enabled = true;
            }
            else
                this.SetScaleform.colorControl2.Enabled = false;

        }
        /// <summary>
        /// Swaps the red and blue bytes and keeps alpha on top. Opaque red, 0xFFFF0000, splits into
        /// a=0xFF, r=0xFF, g=0, b=0 and returns 0xFF0000FF, whose low three bytes follow the Win32
        /// 0x00BBGGRR order.
        /// </summary>
        private int GetCustomARGBColor(System.Drawing.Color color)
        {
            int oldKodrawColor = color.ToArgb();
            int b = oldKodrawColor & 0xFF;
            int g = (oldKodrawColor >> 8) & 0xFF;
            int r = (oldKodrawColor >> 16) & 0xFF;
            byte a = (byte)((oldKodrawColor >> 24) & 0xFF);

            // a is promoted to int before the shift, so an alpha of 0x80 or more sets the sign bit
            // and the result is a negative int.
            return (int)(a << 24 | b << 16 | g << 8 | r);
        }
        //宽度
        private void txtWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace pass through, so the text can still be edited.
            if (char.IsControl(e.KeyChar))//判断字符是否为控制符，比如非法按键，直接返回
                return;
            // char.IsDigit also accepts digits from other scripts, and the limit of 255 leaves
            // only '0' to '9'.
            if (char.IsDigit(e.KeyChar) && e.KeyChar <= 255)
                return;

            // Setting Handled discards the key, so typing allows whole numbers only.
            e.Handled = true;
        }
        //长度
        private void txtLength_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar))//判断字符是否为控制符，比如非法按键，直接返回
                return;
            if (char.IsDigit(e.KeyChar) && e.KeyChar <= 255)//判断是否为0-9的数字,编码是在0-255之间的为ANSI字符，127为del
                return;
            // A dot is accepted only while the current text has none. "12" splits into one part
            // and accepts it, while "1.2" splits into two and rejects another dot.
            if (e.KeyChar == '.')
            {
                if (this.SetScaleform.txtLength.Text.Split('.').Length < 2)//只允许输入一个小数点
                    return;
                //按了小数点，然后已经有小数点了，算作输入非法
            }
            // Letters, signs and a second dot all reach here and are discarded.
            e.Handled = true;//判断输入为非法

        }
        //添加标定线
        private void SetScaleformbtbiaoding_Click(object sender, EventArgs e)
        {
            // Preview needs a selected camera and changes only that camera's window. Any other
            // mode changes every window in wnds.KoWindows.
            if (this.frame.AppMode == AppMode.Preview)
            {
                CamUi camui = this.frame.SelectedCam;
                if (camui == null) return;

                // All three controls go through FindControl before the form opens, in both
                // branches.
                FindControl(objectTool);
                FindControl(DocobjectTool);
                FindControl(tabPage);
                // The form is created, set up by CalibrationSetting and shown with this form as
                // owner only when none exists or the last one was closed. Otherwise the open one
                // keeps its place.
                if (this.cf == null || this.cf.IsDisposed)
                {
                    this.cf = new CalibrationForm();
                    CalibrationSetting();
                    this.cf.Show(this);
                    // Placed after Show, so the calibration form's bottom-right corner sits at
                    // this form's Width and Height.
                    this.cf.Location = new Point(this.Width - cf.Width, this.Height - cf.Height);
                }

                // Function mode 0 and entity type 55 are sent even when the calibration form
                // already existed.
                camui.KoWnd.KoSetFunctionMode(0);
                camui.KoWnd.KoSetEntityType(55);

            }
            else
            {
                FindControl(objectTool);
                FindControl(DocobjectTool);
                FindControl(tabPage);
                if (this.cf == null || this.cf.IsDisposed)
                {
                    this.cf = new CalibrationForm();
                    CalibrationSetting();
                    this.cf.Show(this);
                    // This branch uses fixed offsets instead of the calibration form's own size.
                    this.cf.Location = new Point(this.Width - 764, this.Height - 347);
                }
                // Every window gets the same mode pair as the single camera window in Preview.
                foreach (AxKoDraw axkodraw in wnds.KoWindows)
                {
                    axkodraw.KoSetFunctionMode(0);
                    axkodraw.KoSetEntityType(55);
                }
            }
        }
        #endregion
    }
}

/*
 * Routes a selection on the DocdrawTool strip to every AxKoDraw window in wnds.KoWindows. Each
 * window is switched to function mode 0 and to an entity type chosen by the selected index,
 * sometimes with extra numeric or string parameters. For indexes 0 through 25 the tab bar decides
 * the route: on any tab other than the first, the handler sets up the windows itself and returns;
 * on the first tab it copies the index into drawTool and calls drawTool_SelectedIndexChanged,
 * which then handles the windows. Indexes 26 to 29 always set up the windows directly after
 * ReSetInitAlltools, and indexes 30 to 37 call FindControl on objectTool, DocobjectTool and
 * tabPage instead before doing the same. Each case marks its own button, Bt0 to Bt37, as selected,
 * and any other index changes nothing.
 */
using System;
using System.Windows.Forms;
using System.Text;
using Veltetec.oComponent;
using AxKoDrawLib;


namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm ,System.Windows.Forms.IMessageFilter
    {
        #region 点击绘图工具事件
        /// <summary>
        /// Reads only DocdrawTool.SelectedIndex and tabBar.SelectedIndex, never sender or e, so it
        /// behaves the same however the selection changed. On the first-tab path it calls
        /// drawTool_SelectedIndexChanged with null event arguments, so that handler has to work
        /// without them. Every Btn cast uses "as oButton": if a button is not an oButton the cast
        /// gives null and setting Selected throws.
        /// </summary>
        private void DocDrawTool_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Value sent as parameter 7 by the rectangle, button, raised, label and table cases.
            // Each of those assigns it just before its window loop, so nothing carries over
            // between calls or between cases.
            int param=0;
            // Case numbers equal DocdrawTool.SelectedIndex, and for 0 to 25 the same number is
            // written to drawTool.SelectedIndex. Both strips must therefore list these tools in
            // the same order, or the first-tab path would pick a different tool.
            switch (DocdrawTool.SelectedIndex)
            {
                #region 选择工具
                // Select tool. On a non-first tab each window gets mode 0 and entity type 1, a
                // number no other case sends.
                case 0:
                    //选择工具
                    this.ReSetInitAlltools();
                    (DocdrawTool.Bt0 as oButton).Selected = true;
                    // Only the first tab hands the choice to drawTool. Every other tab index takes
                    // this branch and sets up the windows directly.
                    if(this.tabBar.SelectedIndex != 0)
                    {
                        // Every window receives identical settings. With an empty collection the
                        // loop does nothing, but the button is still marked and the method still
                        // returns.
                        foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                        {
                            // In every window loop of this handler, function mode 0 is sent before
                            // the entity type.
                            wind.KoSetFunctionMode(0);
                            wind.KoSetEntityType(1);
                        }
                        // Returning skips the drawTool hand-off below, so on non-first tabs
                        // drawTool's selection is left as it was.
                        return;
                    }
                    // The explicit call on the next line runs drawTool's handler with drawTool as
                    // sender and null arguments, so on the first tab the window setup comes from
                    // that handler rather than from this one.
                    this.drawTool.SelectedIndex = 0;
                    drawTool_SelectedIndexChanged(drawTool, null);
                    break;
                #endregion

                #region 点工具
                // Point tool: entity type 14 with no extra parameters.
                case 1:
                    //点工具
                    this.ReSetInitAlltools();
                    (DocdrawTool.Bt1 as oButton).Selected = true;
                    if(this.tabBar.SelectedIndex != 0)
                    {
                        foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                        {
                            wind.KoSetFunctionMode(0);
                            wind.KoSetEntityType(14);
                        }
                        return;
                    }
                    this.drawTool.SelectedIndex = 1;
                    drawTool_SelectedIndexChanged(drawTool, null);
                    break;
                #endregion

                #region 十字工具
                // Cross tool sends entity type 15. Its neighbours, case 1 and case 4, send 14 and
                // 16.
                case 2:
                    //十字工具
                    this.ReSetInitAlltools();
                    (DocdrawTool.Bt2 as oButton).Selected = true;
                    if(this.tabBar.SelectedIndex != 0)
                    {
                        foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                        {
                            wind.KoSetFunctionMode(0);
                            wind.KoSetEntityType(15);
                        }
                        return;
                    }
                    this.drawTool.SelectedIndex = 2;
                    drawTool_SelectedIndexChanged(drawTool, null);
                    break;
                #endregion

                #region 米字工具
                // On a non-first tab, case 3 sends the same mode 0 and entity type 14 as case 1.
                // The two differ only in which button is marked and which drawTool index is chosen
                // on the first tab.
                case 3:
                    //米字工具
                    this.ReSetInitAlltools();
                    (DocdrawTool.Bt3 as oButton).Selected = true;
                    if(this.tabBar.SelectedIndex != 0)
                    {
                        foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                        {
                            wind.KoSetFunctionMode(0);
                            wind.KoSetEntityType(14);
                        }
                        return;
                    }
                    this.drawTool.SelectedIndex = 3;
                    drawTool_SelectedIndexChanged(drawTool, null);
                    break;
                #endregion

                #region 回字工具
                // Case 4 sends entity type 16 with no parameters.
                case 4:
                    //回字工具
                    this.ReSetInitAlltools();
                    (DocdrawTool.Bt4 as oButton).Selected = true;
                    if(this.tabBar.SelectedIndex != 0)
                    {
                        foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                        {
                            wind.KoSetFunctionMode(0);
                            wind.KoSetEntityType(16);
                        }
                        return;
                    }
                    this.drawTool.SelectedIndex = 4;
                    drawTool_SelectedIndexChanged(drawTool, null);
                    break;
                #endregion

                #region 划线工具
                case 5:
                    //划线工具
                    this.ReSetInitAlltools();
                    (DocdrawTool.Bt5 as oButton).Selected = true;
                    if(this.tabBar.SelectedIndex != 0)
                    {
                        foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                        {
                            wind.KoSetFunctionMode(0);
                            wind.KoSetEntityType(40);
                            // Parameter 31 is set to 1 after entity type 40 is chosen, and only
                            // the line tool sets parameter 31.
                            wind.KoSetParam(31, 0, 1);
                        }
                        return;
                    }
                    this.drawTool.SelectedIndex = 5;
                    drawTool_SelectedIndexChanged(drawTool, null);
                    break;
                #endregion

                #region 曲线工具
                case 6:
                    //曲线工具
                    this.ReSetInitAlltools();
                    (DocdrawTool.Bt6 as oButton).Selected = true;
                    if(this.tabBar.SelectedIndex != 0)
                    {
                        foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                        {
                            wind.KoSetFunctionMode(0);
                            wind.KoSetEntityType(12);
                            // Curve tool: entity type 12, then parameter 38 set to 1. No other
                            // case sets parameter 38.
                            wind.KoSetParam(38,0,1);
                        }
                        return;
                    }
                    this.drawTool.SelectedIndex = 6;
                    drawTool_SelectedIndexChanged(drawTool, null);
                    break;
                #endregion

                #region 矩形工具
                case 7:
                    //矩形工具
                    this.ReSetInitAlltools();
                    (DocdrawTool.Bt7 as oButton).Selected = true;
                    if(this.tabBar.SelectedIndex != 0)
                    {
                        // Cases 7, 8 and 9 all use entity type 4 and differ only in parameter 7:
                        // rectangle 0, button 2, raised 3. For example, index 8 on tab 1 sends
                        // mode 0, then entity type 4, then parameter 7 = 2 to every window, and
                        // returns.
                        param =0;
                        foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                        {
                            wind.KoSetFunctionMode(0);
                            wind.KoSetEntityType(4);
                            // Wherever parameter 7 is used, it is sent after the entity type.
                            wind.KoSetParam(7, 0, param);
                        }
                        return;
                    }
                    this.drawTool.SelectedIndex = 7;
                    drawTool_SelectedIndexChanged(drawTool, null);
                    break;
                #endregion

                #region 按钮工具
                case 8:
                    //按钮工具
                    this.ReSetInitAlltools();
                    (DocdrawTool.Bt8 as oButton).Selected = true;
                    if(this.tabBar.SelectedIndex != 0)
                    {
                        // Value 2 separates this case from the rectangle's 0 and the raised tool's
                        // 3 under the same entity type 4.
                        param =2;
                        foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                        {
                            wind.KoSetFunctionMode(0);
                            wind.KoSetEntityType(4);
                            wind.KoSetParam(7, 0, param);
                        }
                        return;
                    }
                    this.drawTool.SelectedIndex = 8;
                    drawTool_SelectedIndexChanged(drawTool, null);
                    break;
                #endregion

                #region 凸起工具
                case 9:
                    //凸起工具
                    this.ReSetInitAlltools();
                    (DocdrawTool.Bt9 as oButton).Selected = true;
                    if(this.tabBar.SelectedIndex != 0)
                    {
                        // Value 3 gives the raised variant. Across the handler, parameter 7 only
                        // ever receives 0, 2 or 3.
                        param =3;
                        foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                        {
                            wind.KoSetFunctionMode(0);
                            wind.KoSetEntityType(4);
                            wind.KoSetParam(7, 0, param);
                        }
                        return;
                    }
                    this.drawTool.SelectedIndex = 9;
                    drawTool_SelectedIndexChanged(drawTool, null);
                    break;
                #endregion

                #region 标签工具
                case 10:
                    //标签工具
                    this.ReSetInitAlltools();
                    (DocdrawTool.Bt10 as oButton).Selected = true;
                    if(this.tabBar.SelectedIndex != 0)
                     {
                        // Cases 10 to 12 repeat the 0, 2, 3 pattern of cases 7 to 9, with entity
                        // type 17 in place of 4.
                        param =0;
                        foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                        {
                            wind.KoSetFunctionMode(0);
                            wind.KoSetEntityType(17);
                            wind.KoSetParam(7, 0, param);
                        }
                        return;
                     }
                    this.drawTool.SelectedIndex = 10;
                    drawTool_SelectedIndexChanged(drawTool, null);
                    break;
                #endregion

                #region 键盘标签工具
                case 11:
                    //键盘标签工具
                    this.ReSetInitAlltools();
                    (DocdrawTool.Bt11 as oButton).Selected = true;
                    if(this.tabBar.SelectedIndex != 0)
                    {
                        // Keyboard label: entity type 17 with parameter 7 = 2.
                        param =2;
                        foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                        {
                            wind.KoSetFunctionMode(0);
                            wind.KoSetEntityType(17);
                            wind.KoSetParam(7, 0, param);
                        }
                        return;
                    }
                    this.drawTool.SelectedIndex = 11;
                    drawTool_SelectedIndexChanged(drawTool, null);
                    break;
                #endregion

                #region 光标文字工具
                case 12:
                    //光标文字工具
                    this.ReSetInitAlltools();
                    (DocdrawTool.Bt12 as oButton).Selected = true;
                    if(this.tabBar.SelectedIndex != 0)
                    {
                        // Cursor text: entity type 17 with parameter 7 = 3, completing the same
                        // 0/2/3 set used for entity type 4.
                        param =3;
                        foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                        {
                            wind.KoSetFunctionMode(0);
                            wind.KoSetEntityType(17);
                            wind.KoSetParam(7, 0, param);
                        }
                        return;
                    }
                    this.drawTool.SelectedIndex = 12;
                    drawTool_SelectedIndexChanged(drawTool, null);
                    break;
                #endregion

                #region 表格工具
                case 13:
                    //表格工具
                    this.ReSetInitAlltools();
                    (DocdrawTool.Bt13 as oButton).Selected = true;
                    if(this.tabBar.SelectedIndex != 0)
                    {
                        // Tables use entity type 18, with parameter 7 = 0 here and 2 in case 14.
                        // No table case sends 3.
                        param =0;
                        foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                        {
                            wind.KoSetFunctionMode(0);
                            wind.KoSetEntityType(18);
                            wind.KoSetParam(7, 0, param);
                        }
                        return;
                    }
                    this.drawTool.SelectedIndex = 13;
                    drawTool_SelectedIndexChanged(drawTool, null);
                    break;
                #endregion

                #region 键盘表格工具
                case 14:
                    //键盘表格工具
                    this.ReSetInitAlltools();
                    (DocdrawTool.Bt14 as oButton).Selected = true;
                    if(this.tabBar.SelectedIndex != 0)
                    {
                        param =2;
                        foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                        {
                            wind.KoSetFunctionMode(0);
                            wind.KoSetEntityType(18);
                            wind.KoSetParam(7, 0, param);
                        }
                        return;
                    }
                    this.drawTool.SelectedIndex = 14;
                    drawTool_SelectedIndexChanged(drawTool, null);
                    break;
                #endregion

                #region 组工具
                // Group tool sends entity type 21 and sets no parameters.
                case 15:
                    //组工具
                    this.ReSetInitAlltools();
                    (DocdrawTool.Bt15 as oButton).Selected = true;
                    if(this.tabBar.SelectedIndex !=  0)
                    {
                        foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                        {
                            wind.KoSetFunctionMode(0);
                            wind.KoSetEntityType(21);
                        }
                        return;
                    }
                    this.drawTool.SelectedIndex = 15;
                    drawTool_SelectedIndexChanged(drawTool, null);
                    break;
                #endregion

                #region 交换按钮
                // Swap button: entity type 7, with no parameters.
                case 16:
                    //交换按钮
                    this.ReSetInitAlltools();
                    (DocdrawTool.Bt16 as oButton).Selected = true;
                    if(this.tabBar.SelectedIndex != 0)
                    {
                        foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                        {
                            wind.KoSetFunctionMode(0);
                            wind.KoSetEntityType(7);
                        }
                        return;
                    }
                    this.drawTool.SelectedIndex = 16;
                    drawTool_SelectedIndexChanged(drawTool, null);
                    break;
                #endregion

                #region 灯箱工具
                // Case 17 sends entity type 22 with no parameters.
                case 17:
                    //箭头工具
                    this.ReSetInitAlltools();
                    (DocdrawTool.Bt17 as oButton).Selected = true;
                    if(this.tabBar.SelectedIndex != 0)
                    {
                        foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                        {
                            wind.KoSetFunctionMode(0);
                            wind.KoSetEntityType(22);
                        }
                        return;
                    }
                    this.drawTool.SelectedIndex = 17;
                    drawTool_SelectedIndexChanged(drawTool, null);
                    break;
                #endregion

                #region 盖板工具
                // Cover tool: entity type 19 only.
                case 18:
                    //盖板工具
                    this.ReSetInitAlltools();
                    (DocdrawTool.Bt18 as oButton).Selected = true;
                    if(this.tabBar.SelectedIndex != 0)
                    {
                        foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                        {
                            wind.KoSetFunctionMode(0);
                            wind.KoSetEntityType(19);
                        }
                        return;
                    }
                    this.drawTool.SelectedIndex = 18;
                    drawTool_SelectedIndexChanged(drawTool, null);
                    break;
                #endregion

               

                #region 象形按钮
                // Pictograph button: entity type 8 only.
                case 19:
                    //象形按钮
                    this.ReSetInitAlltools();
                    (DocdrawTool.Bt19 as oButton).Selected=true;
                    if(this.tabBar.SelectedIndex != 0)
                    {
                        foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                        {
                            wind.KoSetFunctionMode(0);
                            wind.KoSetEntityType(8);
                        }
                        return;
                    }
                    this.drawTool.SelectedIndex = 19;
                    drawTool_SelectedIndexChanged(drawTool, null);
                    break;
                #endregion

                #region Mark按钮
                // Mark button: entity type 24 only.
                case 20:
                    //Mark按钮
                    this.ReSetInitAlltools();
                    (DocdrawTool.Bt20 as oButton).Selected = true;
                    if(this.tabBar.SelectedIndex != 0)
                    {
                        foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                        {
                            wind.KoSetFunctionMode(0);
                            wind.KoSetEntityType(24);
                        }
                        return;
                    }
                    this.drawTool.SelectedIndex = 20;
                    drawTool_SelectedIndexChanged(drawTool, null);
                    break;
                #endregion

                #region 预描绘按钮
                // Pre-draw button: entity type 25 only.
                case 21:
                    //预描绘按钮
                    this.ReSetInitAlltools();
                    (DocdrawTool.Bt21 as oButton).Selected=true;
                    if(this.tabBar.SelectedIndex != 0)
                    {
                        foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                        {
                            wind.KoSetFunctionMode(0);
                            wind.KoSetEntityType(25);
                        }
                        return;
                    }
                    this.drawTool.SelectedIndex = 21;
                    drawTool_SelectedIndexChanged(drawTool, null);
                    break;
                #endregion

                #region Call Out按钮
                // Call Out sends entity type 33, out of sequence with the 25 and 26 of the cases
                // around it.
                case 22:
                    //Call Out按钮
                    this.ReSetInitAlltools();
                    (DocdrawTool.Bt22 as oButton).Selected=true;
                    if(this.tabBar.SelectedIndex != 0)
                    {
                        foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                        {
                            wind.KoSetFunctionMode(0);
                            wind.KoSetEntityType(33);
                        }
                        return;
                    }
                    this.drawTool.SelectedIndex = 22;
                    drawTool_SelectedIndexChanged(drawTool, null);
                    break;
                #endregion

                #region 次品按钮
                // Defect button: entity type 26 only.
                case 23:
                    //次品按钮
                    this.ReSetInitAlltools();
                    (DocdrawTool.Bt23 as oButton).Selected=true;
                    if(this.tabBar.SelectedIndex != 0)
                    {
                        foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                        {
                            wind.KoSetFunctionMode(0);
                            wind.KoSetEntityType(26);
                        }
                        return;
                    }
                    this.drawTool.SelectedIndex = 23;
                    drawTool_SelectedIndexChanged(drawTool, null);
                    break;
                #endregion

                #region 写入NG
                // Write NG: entity type 28 only.
                case 24:
                    //写入NG
                    this.ReSetInitAlltools();
                    (DocdrawTool.Bt24 as oButton).Selected=true;
                    if(this.tabBar.SelectedIndex != 0)
                    {
                        foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                        {
                            wind.KoSetFunctionMode(0);
                            wind.KoSetEntityType(28);
                        }
                        return;
                    }
                    this.drawTool.SelectedIndex = 24;
                    drawTool_SelectedIndexChanged(drawTool, null);
                    break;
                #endregion

                #region QRcode
                // QR code sends entity type 29. This is the last case that hands off to drawTool
                // on the first tab.
                case 25:
                    //QRcode
                    this.ReSetInitAlltools();
                    (DocdrawTool.Bt25 as oButton).Selected=true;
                    if(this.tabBar.SelectedIndex != 0)
                    {
                        foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                        {
                            wind.KoSetFunctionMode(0);
                            wind.KoSetEntityType(29);
                        }
                        return;
                    }
                    this.drawTool.SelectedIndex = 25;
                    drawTool_SelectedIndexChanged(drawTool, null);
                    break;
                #endregion

                #region 擦除
                // From case 26 on there is no tab check. Erase, undo, redo and measure set up the
                // windows on every tab and never touch drawTool, so drawTool's selection stays as
                // it was.
                case 26:
                    //擦除
                    this.ReSetInitAlltools();
                    (DocdrawTool.Bt26 as oButton).Selected=true;
                    foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                    {
                        wind.KoSetFunctionMode(0);
                        // Erase sends entity type 32.
                        wind.KoSetEntityType(32);
                    }
                    break;
                #endregion

                #region 撤销工具
                case 27:
                    //撤销工具
                    this.ReSetInitAlltools();
                    (DocdrawTool.Bt27 as oButton).Selected=true;
                    // Undo runs after ReSetInitAlltools like the drawing tools, but without the
                    // first-tab hand-off.
                    foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                    {
                        wind.KoSetFunctionMode(0);
                        wind.KoSetEntityType(30);
                    }
                    break;
                #endregion

                #region 重做工具
                // Redo sends entity type 38 after the reset, in the same shape as undo.
                case 28:
                    //重做工具
                    this.ReSetInitAlltools();
                    (DocdrawTool.Bt28 as oButton).Selected=true;
                    foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                    {
                        wind.KoSetFunctionMode(0);
                        wind.KoSetEntityType(38);
                    }
                    break;
                #endregion

                #region 测量工具
                // Measure sends entity type 35 to every window on any tab.
                case 29:
                    //测量工具
                    this.ReSetInitAlltools();
                    (DocdrawTool.Bt29 as oButton).Selected=true;
                    foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                    {
                        wind.KoSetFunctionMode(0);
                        wind.KoSetEntityType(35);
                    }
                    break;
                #endregion

                #region 保存
                // Cases 30 to 37 do not call ReSetInitAlltools. Each one instead runs FindControl
                // on objectTool, DocobjectTool and tabPage, in that order, before marking its
                // button.
                case 30:
                    //保存
                    this.FindControl(objectTool);
                    this.FindControl(DocobjectTool);
                    this.FindControl(tabPage);
                    (DocdrawTool.Bt30 as oButton).Selected=true;
                    foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                    {
                        wind.KoSetFunctionMode(0);
                        // Save, capture, print, dictionary, full screen and the shortcut case each
                        // send only an entity type: 39, 36, 31, 34, 27 and 37 respectively.
                        wind.KoSetEntityType(39);
                    }
                    break;
                #endregion

                #region 截图
                case 31:
                    //截图
                    this.FindControl(objectTool);
                    this.FindControl(DocobjectTool);
                    this.FindControl(tabPage);
                    (DocdrawTool.Bt31 as oButton).Selected=true;
                    foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                    {
                        wind.KoSetFunctionMode(0);
                        wind.KoSetEntityType(36);
                    }
                    break;
                #endregion

                #region 打印
                case 32:
                    //打印
                    this.FindControl(objectTool);
                    this.FindControl(DocobjectTool);
                    this.FindControl(tabPage);
                    (DocdrawTool.Bt32 as oButton).Selected =true;
                    foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                    {
                        wind.KoSetFunctionMode(0);
                        wind.KoSetEntityType(31);
                    }
                    break;
                #endregion

                #region 字典
                case 33:
                    //字典
                    this.FindControl(objectTool);
                    this.FindControl(DocobjectTool);
                    this.FindControl(tabPage);
                    (DocdrawTool.Bt33 as oButton).Selected=true;
                    foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                    {
                        wind.KoSetFunctionMode(0);
                        wind.KoSetEntityType(34);
                    }
                    break;
                #endregion

                #region 全屏F11
                case 34:
                    //全屏F11
                    this.FindControl(objectTool);
                    this.FindControl(DocobjectTool);
                    this.FindControl(tabPage);
                    (DocdrawTool.Bt34 as oButton).Selected=true;
                        foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                        {
                            wind.KoSetFunctionMode(0);
                            // Entity type 27 is passed, as 32 is for erase.
                            wind.KoSetEntityType(27);
                        }

                    break;
                #endregion

                #region 屏蔽查找快捷键
                // Shortcut-blocking case sends entity type 37 and, like all cases from 30 on,
                // works the same on every tab.
                case 35:
                    //屏蔽查找快捷键
                    this.FindControl(objectTool);
                    this.FindControl(DocobjectTool);
                    this.FindControl(tabPage);
                    (DocdrawTool.Bt35 as oButton).Selected=true;
                    foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                    {
                        wind.KoSetFunctionMode(0);
                        wind.KoSetEntityType(37);
                    }
                    break;
                #endregion

                #region 添加图片
                // Cases 36 and 37 are the only ones that pass a string parameter. Each places an
                // image read from data\Stamp under the application's startup directory.
                case 36:
                    //添加图片
                    this.FindControl(objectTool);
                    this.FindControl(DocobjectTool);
                    this.FindControl(tabPage);
                    (DocdrawTool.Bt36 as oButton).Selected=true;
                    foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                    {
                        // The stamp cases set parameters before choosing the entity type, which is
                        // the reverse of the line tools. The image path, its size flags 21 and 22,
                        // and parameter 32 set to 2 are all in place before entity type 11 starts
                        // the placement.
                        wind.KoSetParam(32, 0, 2);
                        // A new StringBuilder is built for each window and produces the same path
                        // every time. Because it starts from Application.StartupPath, the path
                        // depends on where the executable lives, not on the current working
                        // directory.
                        StringBuilder sb = new StringBuilder();
                        sb.AppendFormat("{0}\\data\\Stamp\\dui.png",Application.StartupPath);
                        // String parameter 33 carries the image path. No check is made here that
                        // the file exists before the path is passed to the window.
                        wind.KoSetStringParam(33, 0, sb.ToString());
                        wind.KoSetParam(21, 0, 1);
                        wind.KoSetParam(22, 0, 1);
                        wind.KoSetFunctionMode(0);
                        wind.KoSetEntityType(11);
                    }
                    break;
                #endregion

                #region 添加图片
                // Same steps as case 36, with cuo.png in place of dui.png. The two cases differ
                // only in the file name and the button marked.
                case 37:
                    //添加图片
                    this.FindControl(objectTool);
                    this.FindControl(DocobjectTool);
                    this.FindControl(tabPage);
                    (DocdrawTool.Bt37 as oButton).Selected=true;
                    foreach(AxKoDrawLib.AxKoDraw wind in wnds.KoWindows)
                    {
                        wind.KoSetParam(32, 0, 2);
                        StringBuilder sb = new StringBuilder();
                        // Built the same way as in case 36, from the startup directory plus
                        // data\Stamp and the file name.
                        sb.AppendFormat("{0}\\data\\Stamp\\cuo.png",Application.StartupPath);
                        wind.KoSetStringParam(33, 0, sb.ToString());
                        wind.KoSetParam(21, 0, 1);
                        wind.KoSetParam(22, 0, 1);
                        wind.KoSetFunctionMode(0);
                        wind.KoSetEntityType(11);
                    }
                    break;
                #endregion
                // Indexes outside 0 to 37, including negative values, land here and leave the
                // windows, the buttons and drawTool unchanged.
                default:
                    break;
            }
        }
        #endregion
    }
}

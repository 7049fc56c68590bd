/*
 * Switches the drawing control to the tool chosen in the drawTool toolbar, and keeps the toolbar
 * buttons in step with that choice. The handler sends its calls to one of two targets. When
 * IsIPCAM_mode is 0 it drives MultipleScreen. Otherwise it drives the KoWnd of the camera
 * currently selected in frame. In both branches each handled index follows the same order: call
 * FindControl on objectTool, DocobjectTool and tabPage, mark the button with the same number as
 * selected, set function mode 0, then set an entity type, with some tools adding extra parameters.
 */
using AxKoDrawLib;
using Veltetec.oComponent;
using Veltetec.oTool;
using Veltetec.oTool.TheUpperToolbar;
using System;
using System.Text;
using System.Windows.Forms;

namespace Veltetec
{
    public partial class MainForm : KoPaLayoutForm, IMessageFilter
    {
        /// <summary>
        /// Runs whenever drawTool's selected index changes and works only from
        /// drawTool.SelectedIndex. There is no default case in either switch, so any index outside
        /// 0 to 37 changes no tool: the screen branch has still applied its working mode and mouse
        /// state by then, and the camera branch has still set its cursor, handle and zoom
        /// parameter. The index maps to a button field of the same number, so case 12 highlights
        /// Bt12, and the mapping from index to entity type is the same in both branches for indexes
        /// 0 to 35.
        /// </summary>
        private void drawTool_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every exception from either branch, including ones thrown inside the drawing library
            // calls, is caught here and reported through MsgFromIni2, so the handler never throws
            // to its caller. Steps that ran before the throw are not undone. For example, a
            // failure in KoSetEntityType leaves FindControl's work and the button highlight in
            // place.
            try
            {
                // Holds the value sent as parameter 7 for the line, polygon and curve tools. Each
                // branch assigns it 0 before its switch, so the compiler sees it as assigned in
                // every case, and each case that sends it first sets its own value.
                int Meas_Result;
                // Only the exact value 0 selects the screen target. Every other value, negative
                // ones included, goes to the camera branch.
                if (IsIPCAM_mode == 0)
                {
                    // The working mode is written only when the current mode differs from 4, so
                    // picking tools one after another does not repeat the call. This runs before
                    // the switch, so it also happens for indexes 36 and 37, which do nothing else
                    // in this branch.
                    if (4 != MultipleScreen.KoGetWorkingMode()) MultipleScreen.KoSetWorkingMode(4); //切换到编辑模式
                    // The mouse state is reset to 0 on every selection in the screen branch,
                    // before any tool setup. The camera branch makes no such call.
                    MultipleScreen.KoSetMouseState(0);
                    Meas_Result = 0;
                    // The screen branch handles 0 to 35 with real work, while 36 and 37 are empty
                    // cases here.
                    switch (drawTool.SelectedIndex)
                    {
                        // Index 0 sends entity type 1 and, like most cases, sets no extra
                        // parameter.
                        case 0:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt0.Selected = true;
                            MultipleScreen.KoSetFunctionMode(0);
                            MultipleScreen.KoSetEntityType(1); //实体类型选择
                            break;
                        // Index 1 and index 3 both send entity type 14 with no extra parameter.
                        // After either one, the control receives the same calls, and only the
                        // highlighted button differs: Bt1 or Bt3.
                        case 1:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt1.Selected = true;
                            MultipleScreen.KoSetFunctionMode(0);
                            MultipleScreen.KoSetEntityType(14); //椭圆
                            break;
                        // Index 2 sends entity type 15, the next value after the 14 used by
                        // indexes 1 and 3.
                        case 2:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt2.Selected = true;
                            MultipleScreen.KoSetFunctionMode(0);
                            MultipleScreen.KoSetEntityType(15); // 绘画圆形
                            break;
                        // Same drawing calls as index 1: function mode 0 and entity type 14.
                        case 3:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt3.Selected = true;
                            MultipleScreen.KoSetFunctionMode(0);
                            MultipleScreen.KoSetEntityType(14); //椭圆 
                            break;
                        // Index 4 uses entity type 16 and passes no extra parameter.
                        case 4:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt4.Selected = true;
                            MultipleScreen.KoSetFunctionMode(0);
                            MultipleScreen.KoSetEntityType(16); // 矩形
                            break;
                        // Index 5 writes parameter 31 with value 1 after the entity type call, so
                        // the extra setting follows the tool choice rather than coming before it.
                        case 5:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt5.Selected = true;
                            MultipleScreen.KoSetFunctionMode(0);
                            MultipleScreen.KoSetEntityType(40); //文本
                            MultipleScreen.KoSetParam(31, 0, 1); // 是否斜体
                            break;
                        // Index 6 uses entity type 12 and then sets parameter 38 to 1, in the same
                        // order as index 5: entity type first, parameter second.
                        case 6:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt6.Selected = true;
                            MultipleScreen.KoSetFunctionMode(0);
                            MultipleScreen.KoSetEntityType(12); //文本
                            MultipleScreen.KoSetParam(38, 0, 1); // 是否首行缩进
                            break;
                        // Indexes 7 to 14 form groups that share an entity type and differ only in
                        // the value sent as parameter 7. Indexes 7, 8 and 9 use type 4 with values
                        // 0, 2 and 3. Indexes 10, 11 and 12 use type 17 with the same three
                        // values. Indexes 13 and 14 use type 18 with 0 and 2 only.
                        case 7:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt7.Selected = true;
                            // The first case of each group sets Meas_Result back to 0 explicitly,
                            // even though it already holds 0 from before the switch.
                            Meas_Result = 0;
                            MultipleScreen.KoSetFunctionMode(0);
                            MultipleScreen.KoSetEntityType(4); //直线
                            MultipleScreen.KoSetParam(7, 0, Meas_Result); // 是否箭头
                            break;
                        // Traced: picking index 8 sets Meas_Result to 2, marks Bt8, sets function
                        // mode 0 and entity type 4, then calls KoSetParam(7, 0, 2). Index 7 would
                        // send 0 and index 9 would send 3 instead.
                        case 8:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt8.Selected = true;
                            Meas_Result = 2;
                            MultipleScreen.KoSetFunctionMode(0);
                            MultipleScreen.KoSetEntityType(4); //直线
                            MultipleScreen.KoSetParam(7, 0, Meas_Result); // 是否箭头
                            break;
                        // The last of the type-4 group; parameter 7 receives 3.
                        case 9:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt9.Selected = true;
                            Meas_Result = 3;
                            MultipleScreen.KoSetFunctionMode(0);
                            MultipleScreen.KoSetEntityType(4); //直线
                            MultipleScreen.KoSetParam(7, 0, Meas_Result); // 是否箭头
                            break;
                        // Same pattern as index 7, but with entity type 17. Parameter 7 is sent
                        // after the entity type, as in the line cases.
                        case 10:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt10.Selected = true;
                            Meas_Result = 0;
                            MultipleScreen.KoSetFunctionMode(0);
                            MultipleScreen.KoSetEntityType(17); //多边形
                            MultipleScreen.KoSetParam(7, 0, Meas_Result); // 是否箭头
                            break;
                        // Index 11 pairs entity type 17 with parameter 7 set to 2, matching index
                        // 8's value for type 4.
                        case 11:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt11.Selected = true;
                            Meas_Result = 2;
                            MultipleScreen.KoSetFunctionMode(0);
                            MultipleScreen.KoSetEntityType(17); //多边形
                            MultipleScreen.KoSetParam(7, 0, Meas_Result); // 是否箭头
                            break;
                        // Index 12 pairs entity type 17 with parameter 7 set to 3.
                        case 12:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt12.Selected = true;
                            Meas_Result = 3;
                            MultipleScreen.KoSetFunctionMode(0);
                            MultipleScreen.KoSetEntityType(17); // 多边形
                            MultipleScreen.KoSetParam(7, 0, Meas_Result); // 是否箭头
                            break;
                        // The type-18 group has two members. Index 13 sends 0 and index 14 sends
                        // 2, and no index sends 3 for this type.
                        case 13:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt13.Selected = true;
                            Meas_Result = 0;
                            MultipleScreen.KoSetFunctionMode(0);
                            MultipleScreen.KoSetEntityType(18); // 曲线
                            MultipleScreen.KoSetParam(7, 0, Meas_Result); // 是否箭头
                            break;
                        // Last case in the switch that writes parameter 7. From index 15 on,
                        // Meas_Result is left unused.
                        case 14:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt14.Selected = true;
                            Meas_Result = 2;
                            MultipleScreen.KoSetFunctionMode(0);
                            MultipleScreen.KoSetEntityType(18); // 曲线
                            MultipleScreen.KoSetParam(7, 0, Meas_Result); // 是否箭头
                            break;
                        // Index 15 sends entity type 21 with no extra parameter.
                        case 15:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt15.Selected = true;
                            MultipleScreen.KoSetFunctionMode(0);
                            MultipleScreen.KoSetEntityType(21); // 任意四点圆
                            break;
                        // Index 16 sends entity type 7. Indexes 16 to 35 all follow the plain
                        // pattern: FindControl three times, highlight, function mode 0, entity
                        // type.
                        case 16:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt16.Selected = true;
                            MultipleScreen.KoSetFunctionMode(0);
                            MultipleScreen.KoSetEntityType(7); // 画笔
                            break;
                        // Index 17 sends entity type 22.
                        case 17:
                            //KoDraw - 毛笔
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt17.Selected = true;
                            MultipleScreen.KoSetFunctionMode(0);
                            MultipleScreen.KoSetEntityType(22); // 毛笔
                            break;
                        // Index 18 sends entity type 19. From here on, entity types do not follow
                        // index order, so each case's value has to be read from its own call.
                        case 18:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt18.Selected = true;
                            MultipleScreen.KoSetFunctionMode(0);
                            MultipleScreen.KoSetEntityType(19); // 云镜
                            break;
                        // Index 19 sends entity type 8.
                        case 19:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt19.Selected = true;
                            MultipleScreen.KoSetFunctionMode(0);
                            MultipleScreen.KoSetEntityType(8); // 橡皮
                            break;
                        // Index 20 sends entity type 24.
                        case 20:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt20.Selected = true;
                            MultipleScreen.KoSetFunctionMode(0);
                            MultipleScreen.KoSetEntityType(24); // 单线提示
                            break;
                        // Index 21 sends entity type 25.
                        case 21:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt21.Selected = true;
                            MultipleScreen.KoSetFunctionMode(0);
                            MultipleScreen.KoSetEntityType(25); // 锚点
                            break;
                        // Index 22 sends entity type 33.
                        case 22:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt22.Selected = true;
                            MultipleScreen.KoSetFunctionMode(0);
                            MultipleScreen.KoSetEntityType(33); // 标签面板
                            break;
                        // Index 23 sends entity type 26.
                        case 23:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt23.Selected = true;
                            MultipleScreen.KoSetFunctionMode(0);
                            MultipleScreen.KoSetEntityType(26); // 风格化毛笔
                            break;
                        // Index 24 sends entity type 28.
                        case 24:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt24.Selected = true;
                            MultipleScreen.KoSetFunctionMode(0);
                            MultipleScreen.KoSetEntityType(28); // 图案面板
                            break;
                        // Index 25 sends entity type 29 and, unlike its neighbours, carries no
                        // label comment.
                        case 25:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt25.Selected = true;
                            MultipleScreen.KoSetFunctionMode(0);
                            MultipleScreen.KoSetEntityType(29);
                            break;
                        // Index 26 sends entity type 32.
                        case 26:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt26.Selected = true;
                            MultipleScreen.KoSetFunctionMode(0);
                            MultipleScreen.KoSetEntityType(32); // 各类实体管理
                            break;
                        // Index 27 sends entity type 30.
                        case 27:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt27.Selected = true;
                            MultipleScreen.KoSetFunctionMode(0);
                            MultipleScreen.KoSetEntityType(30); // 裁剪
                            break;
                        // Index 28 sends entity type 38.
                        case 28:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt28.Selected = true;
                            MultipleScreen.KoSetFunctionMode(0);
                            MultipleScreen.KoSetEntityType(38); // 马赛克
                            break;
                        // Index 29 sends entity type 35.
                        case 29:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt29.Selected = true;
                            MultipleScreen.KoSetFunctionMode(0);
                            MultipleScreen.KoSetEntityType(35); // 贴图
                            break;
                        // Cases 30 to 35 wrap their statements in braces. The braces only open a
                        // scope and change nothing about the calls made.
                        case 30:
                            {
                                FindControl(objectTool);
                                FindControl(DocobjectTool);
                                FindControl(tabPage);
                                drawTool.Bt30.Selected = true;
                                MultipleScreen.KoSetFunctionMode(0);
                                MultipleScreen.KoSetEntityType(39); // 化学结构式
                            }
                            break;
                        // Index 31 sends entity type 36.
                        case 31:
                            {
                                FindControl(objectTool);
                                FindControl(DocobjectTool);
                                FindControl(tabPage);
                                drawTool.Bt31.Selected = true;
                                MultipleScreen.KoSetFunctionMode(0);
                                MultipleScreen.KoSetEntityType(36); // 连续编号
                            }
                            break;
                        // Index 32 sends entity type 31.
                        case 32:
                            {
                                FindControl(objectTool);
                                FindControl(DocobjectTool);
                                FindControl(tabPage);
                                drawTool.Bt32.Selected = true;
                                MultipleScreen.KoSetFunctionMode(0);
                                MultipleScreen.KoSetEntityType(31); // 变形

                            }
                            break;
                        // Index 33 sends entity type 34.
                        case 33:
                            {
                                FindControl(objectTool);
                                FindControl(DocobjectTool);
                                FindControl(tabPage);
                                drawTool.Bt33.Selected = true;
                                MultipleScreen.KoSetFunctionMode(0);
                                MultipleScreen.KoSetEntityType(34); // 同步指引线
                            }
                            break;
                        // Index 34 sends entity type 27.
                        case 34:
                            {
                                FindControl(objectTool);
                                FindControl(DocobjectTool);
                                FindControl(tabPage);
                                drawTool.Bt34.Selected = true;
                                MultipleScreen.KoSetFunctionMode(0);
                                MultipleScreen.KoSetEntityType(27); // 虚线边后组合
                            }
                            break;
                        // Index 35 sends entity type 37 with no label comment, and it is the last
                        // index this branch acts on.
                        case 35:
                            {
                                FindControl(objectTool);
                                FindControl(DocobjectTool);
                                FindControl(tabPage);
                                drawTool.Bt35.Selected = true;
                                MultipleScreen.KoSetFunctionMode(0);
                                MultipleScreen.KoSetEntityType(37);
                            }
                            break;
                        // In the screen branch, indexes 36 and 37 select no tool and highlight no
                        // button. Only the working mode and mouse state calls made before the
                        // switch take effect.
                        case 36:
                            break;
                        case 37:
                            break;
                    }
                }
                else
                {
                    // The camera branch starts by reading frame.SelectedCam. If it is null, the
                    // handler returns before touching the toolbar, so no button is highlighted and
                    // FindControl is not called.
                    CamUi Cam = frame.SelectedCam;
                    if (Cam == null) return;
                    // Sets the camera's cursor function before any tool setup, on every selection
                    // in this branch.
                    Cam.CursorFunction = CursorFunction.CursorFunc_KodrawMouseIco;
                    // Stores the handle returned by the camera control's KoGetViewHWnd in
                    // HwndSystemMsg, converted to IntPtr. It is read again on each selection, not
                    // cached once.
                    Cam.HwndSystemMsg = (IntPtr)Cam.KoWnd.KoGetViewHWnd();
                    // Parameter 23 receives the camera's GetZoomRateToKodraw value. This is
                    // refreshed each time a tool is picked, before the entity type is set.
                    Cam.KoWnd.KoSetParam(23, 0, Cam.GetZoomRateToKodraw);

                    // Same role as in the screen branch: a defined starting value of 0 before the
                    // switch.
                    Meas_Result = 0;
                    // Mirrors the screen switch for indexes 0 to 35, with each call sent to
                    // Cam.KoWnd instead of MultipleScreen. It has no working mode or mouse state
                    // calls. Unlike the screen branch, indexes 36 and 37 do real work here.
                    switch (drawTool.SelectedIndex)
                    {
                        // Index 0 sends entity type 1 to the camera control.
                        case 0:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt0.Selected = true;
                            Cam.KoWnd.KoSetFunctionMode(0);
                            Cam.KoWnd.KoSetEntityType(1); //实体类型选择
                            break;
                        // Same pairing as the screen branch: indexes 1 and 3 both give entity type
                        // 14 and differ only in the highlighted button.
                        case 1:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt1.Selected = true;
                            Cam.KoWnd.KoSetFunctionMode(0);
                            Cam.KoWnd.KoSetEntityType(14); //椭圆
                            break;
                        // Index 2 sends entity type 15.
                        case 2:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt2.Selected = true;
                            Cam.KoWnd.KoSetFunctionMode(0);
                            Cam.KoWnd.KoSetEntityType(15); // 绘画圆形
                            break;
                        case 3:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt3.Selected = true;
                            Cam.KoWnd.KoSetFunctionMode(0);
                            Cam.KoWnd.KoSetEntityType(14); //椭圆 
                            break;
                        // Index 4 sends entity type 16.
                        case 4:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt4.Selected = true;
                            Cam.KoWnd.KoSetFunctionMode(0);
                            Cam.KoWnd.KoSetEntityType(16); // 矩形
                            break;
                        // Parameter 31 is set to 1 on the camera control after entity type 40, in
                        // the same order as the screen branch.
                        case 5:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt5.Selected = true;
                            Cam.KoWnd.KoSetFunctionMode(0);
                            Cam.KoWnd.KoSetEntityType(40); //文本
                            Cam.KoWnd.KoSetParam(31, 0, 1); // 是否斜体
                            break;
                        // Entity type 12 followed by parameter 38 set to 1, as in the screen
                        // branch.
                        case 6:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt6.Selected = true;
                            Cam.KoWnd.KoSetFunctionMode(0);
                            Cam.KoWnd.KoSetEntityType(12); //文本
                            Cam.KoWnd.KoSetParam(38, 0, 1); // 是否首行缩进
                            break;
                        // Start of the camera-side parameter 7 groups, with the same values as the
                        // screen side: type 4 with 0, 2 and 3, type 17 with 0, 2 and 3, and type
                        // 18 with 0 and 2.
                        case 7:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt7.Selected = true;
                            Meas_Result = 0;
                            Cam.KoWnd.KoSetFunctionMode(0);
                            Cam.KoWnd.KoSetEntityType(4); //直线
                            Cam.KoWnd.KoSetParam(7, 0, Meas_Result); // 是否箭头
                            break;
                        case 8:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt8.Selected = true;
                            // Traced for the camera target: Meas_Result becomes 2, and KoWnd
                            // receives function mode 0, entity type 4, then KoSetParam(7, 0, 2).
                            Meas_Result = 2;
                            Cam.KoWnd.KoSetFunctionMode(0);
                            Cam.KoWnd.KoSetEntityType(4); //直线
                            Cam.KoWnd.KoSetParam(7, 0, Meas_Result); // 是否箭头
                            break;
                        case 9:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt9.Selected = true;
                            // Parameter 7 gets 3 for entity type 4 on the camera control.
                            Meas_Result = 3;
                            Cam.KoWnd.KoSetFunctionMode(0);
                            Cam.KoWnd.KoSetEntityType(4); //直线
                            Cam.KoWnd.KoSetParam(7, 0, Meas_Result); // 是否箭头
                            break;
                        case 10:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt10.Selected = true;
                            // Type 17 group, first member, sends 0.
                            Meas_Result = 0;
                            Cam.KoWnd.KoSetFunctionMode(0);
                            Cam.KoWnd.KoSetEntityType(17); //多边形
                            Cam.KoWnd.KoSetParam(7, 0, Meas_Result); // 是否箭头
                            break;
                        case 11:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt11.Selected = true;
                            // Type 17 with parameter 7 set to 2.
                            Meas_Result = 2;
                            Cam.KoWnd.KoSetFunctionMode(0);
                            Cam.KoWnd.KoSetEntityType(17); //多边形
                            Cam.KoWnd.KoSetParam(7, 0, Meas_Result); // 是否箭头
                            break;
                        case 12:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt12.Selected = true;
                            // Type 17 with parameter 7 set to 3.
                            Meas_Result = 3;
                            Cam.KoWnd.KoSetFunctionMode(0);
                            Cam.KoWnd.KoSetEntityType(17); // 多边形
                            Cam.KoWnd.KoSetParam(7, 0, Meas_Result); // 是否箭头
                            break;
                        case 13:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt13.Selected = true;
                            // Type 18 group, first member, sends 0.
                            Meas_Result = 0;
                            Cam.KoWnd.KoSetFunctionMode(0);
                            Cam.KoWnd.KoSetEntityType(18); // 曲线
                            Cam.KoWnd.KoSetParam(7, 0, Meas_Result); // 是否箭头
                            break;
                        case 14:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt14.Selected = true;
                            // The second and last type-18 value, 2.
                            Meas_Result = 2;
                            Cam.KoWnd.KoSetFunctionMode(0);
                            Cam.KoWnd.KoSetEntityType(18); // 曲线
                            Cam.KoWnd.KoSetParam(7, 0, Meas_Result); // 是否箭头
                            break;
                        // Index 15 sends entity type 21. From here down to index 35, the camera
                        // cases match the screen cases call for call.
                        case 15:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt15.Selected = true;
                            Cam.KoWnd.KoSetFunctionMode(0);
                            Cam.KoWnd.KoSetEntityType(21); // 任意四点圆
                            break;
                        // Index 16 sends entity type 7.
                        case 16:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt16.Selected = true;
                            Cam.KoWnd.KoSetFunctionMode(0);
                            Cam.KoWnd.KoSetEntityType(7); // 画笔
                            break;
                        // Index 17 sends entity type 22.
                        case 17:
                            //KoDraw - 毛笔
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt17.Selected = true;
                            Cam.KoWnd.KoSetFunctionMode(0);
                            Cam.KoWnd.KoSetEntityType(22); // 毛笔
                            break;
                        // Index 18 sends entity type 19.
                        case 18:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt18.Selected = true;
                            Cam.KoWnd.KoSetFunctionMode(0);
                            Cam.KoWnd.KoSetEntityType(19); // 云镜
                            break;
                        // Index 19 sends entity type 8.
                        case 19:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt19.Selected = true;
                            Cam.KoWnd.KoSetFunctionMode(0);
                            Cam.KoWnd.KoSetEntityType(8); // 橡皮
                            break;
                        // Index 20 sends entity type 24.
                        case 20:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt20.Selected = true;
                            Cam.KoWnd.KoSetFunctionMode(0);
                            Cam.KoWnd.KoSetEntityType(24); // 单线提示
                            break;
                        // Index 21 sends entity type 25.
                        case 21:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt21.Selected = true;
                            Cam.KoWnd.KoSetFunctionMode(0);
                            Cam.KoWnd.KoSetEntityType(25); // 锚点
                            break;
                        // Index 22 sends entity type 33.
                        case 22:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt22.Selected = true;
                            Cam.KoWnd.KoSetFunctionMode(0);
                            Cam.KoWnd.KoSetEntityType(33); // 标签面板
                            break;
                        // Index 23 sends entity type 26.
                        case 23:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt23.Selected = true;
                            Cam.KoWnd.KoSetFunctionMode(0);
                            Cam.KoWnd.KoSetEntityType(26); // 风格化毛笔
                            break;
                        // Index 24 sends entity type 28.
                        case 24:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt24.Selected = true;
                            Cam.KoWnd.KoSetFunctionMode(0);
                            Cam.KoWnd.KoSetEntityType(28); // 图案面板
                            break;
                        // Index 25 sends entity type 29.
                        case 25:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt25.Selected = true;
                            Cam.KoWnd.KoSetFunctionMode(0);
                            Cam.KoWnd.KoSetEntityType(29);
                            break;
                        // Index 26 sends entity type 32.
                        case 26:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt26.Selected = true;
                            Cam.KoWnd.KoSetFunctionMode(0);
                            Cam.KoWnd.KoSetEntityType(32); // 各类实体管理
                            break;
                        // Index 27 sends entity type 30.
                        case 27:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt27.Selected = true;
                            Cam.KoWnd.KoSetFunctionMode(0);
                            Cam.KoWnd.KoSetEntityType(30); // 裁剪
                            break;
                        // Index 28 sends entity type 38.
                        case 28:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt28.Selected = true;
                            Cam.KoWnd.KoSetFunctionMode(0);
                            Cam.KoWnd.KoSetEntityType(38); // 马赛克
                            break;
                        // Index 29 sends entity type 35.
                        case 29:
                            FindControl(objectTool);
                            FindControl(DocobjectTool);
                            FindControl(tabPage);
                            drawTool.Bt29.Selected = true;
                            Cam.KoWnd.KoSetFunctionMode(0);
                            Cam.KoWnd.KoSetEntityType(35); // 贴图
                            break;
                        // Index 30 sends entity type 39.
                        case 30:
                            {
                                FindControl(objectTool);
                                FindControl(DocobjectTool);
                                FindControl(tabPage);
                                drawTool.Bt30.Selected = true;
                                Cam.KoWnd.KoSetFunctionMode(0);
                                Cam.KoWnd.KoSetEntityType(39); // 化学结构式
                            }
                            break;
                        // Index 31 sends entity type 36.
                        case 31:
                            {
                                FindControl(objectTool);
                                FindControl(DocobjectTool);
                                FindControl(tabPage);
                                drawTool.Bt31.Selected = true;
                                Cam.KoWnd.KoSetFunctionMode(0);
                                Cam.KoWnd.KoSetEntityType(36); // 连续编号
                            }
                            break;
                        // Index 32 sends entity type 31.
                        case 32:
                            {
                                FindControl(objectTool);
                                FindControl(DocobjectTool);
                                FindControl(tabPage);
                                drawTool.Bt32.Selected = true;
                                Cam.KoWnd.KoSetFunctionMode(0);
                                Cam.KoWnd.KoSetEntityType(31); // 变形
                            }
                            break;
                        // Index 33 sends entity type 34.
                        case 33:
                            {
                                FindControl(objectTool);
                                FindControl(DocobjectTool);
                                FindControl(tabPage);
                                drawTool.Bt33.Selected = true;
                                Cam.KoWnd.KoSetFunctionMode(0);
                                Cam.KoWnd.KoSetEntityType(34); // 同步指引线
                            }
                            break;
                        // Index 34 sends entity type 27.
                        case 34:
                            {
                                FindControl(objectTool);
                                FindControl(DocobjectTool);
                                FindControl(tabPage);
                                drawTool.Bt34.Selected = true;
                                Cam.KoWnd.KoSetFunctionMode(0);
                                Cam.KoWnd.KoSetEntityType(27); // 虚线边后组合
                            }
                            break;
                        // Index 35 sends entity type 37.
                        case 35:
                            {
                                FindControl(objectTool);
                                FindControl(DocobjectTool);
                                FindControl(tabPage);
                                drawTool.Bt35.Selected = true;
                                Cam.KoWnd.KoSetFunctionMode(0);
                                Cam.KoWnd.KoSetEntityType(37);
                            }
                            break;
                        // Index 36 exists only in the camera branch. It sets parameter 32 to 2,
                        // sets string parameter 33 to an image path, and sets parameters 21 and 22
                        // to 1, all before function mode 0 and entity type 11. So the stamp
                        // settings are in place by the time the entity type call is made.
                        case 36:
                            {
                                FindControl(objectTool);
                                FindControl(DocobjectTool);
                                FindControl(tabPage);
                                drawTool.Bt36.Selected = true;
                                Cam.KoWnd.KoSetParam(32, 0, 2);//印章类型
                                // The path is built from Application.StartupPath plus a fixed
                                // relative part. A StartupPath of C:\App gives
                                // C:\App\data\Stamp\dui.png. Nothing here checks that the file
                                // exists before it is passed on.
                                StringBuilder strFileCode = new StringBuilder();
                                strFileCode.AppendFormat("{0}\\data\\Stamp\\dui.png", Application.StartupPath);
                                Cam.KoWnd.KoSetStringParam(33, 0, strFileCode.ToString());//印章样式文件路径
                                // Parameters 21 and 22 are both set to 1, one after the other, and
                                // come after the string parameter.
                                Cam.KoWnd.KoSetParam(21, 0, 1);//动态跟随缩放
                                Cam.KoWnd.KoSetParam(22, 0, 1);//动态跟随旋转

                                // As in every other case, function mode 0 comes right before the
                                // entity type call.
                                Cam.KoWnd.KoSetFunctionMode(0);
                                Cam.KoWnd.KoSetEntityType(11);
                            }
                            break;
                        // Index 37 runs the same sequence as index 36 with the same parameter
                        // numbers and values and the same entity type 11. It differs only in the
                        // highlighted button, Bt37, and the image file name, cuo.png.
                        case 37:
                            {
                                FindControl(objectTool);
                                FindControl(DocobjectTool);
                                FindControl(tabPage);
                                drawTool.Bt37.Selected = true;
                                Cam.KoWnd.KoSetParam(32, 0, 2);//印章类型
                                StringBuilder strFileCode = new StringBuilder();
                                // With a StartupPath of C:\App, this gives
                                // C:\App\data\Stamp\cuo.png.
                                strFileCode.AppendFormat("{0}\\data\\Stamp\\cuo.png", Application.StartupPath);
                                Cam.KoWnd.KoSetStringParam(33, 0, strFileCode.ToString());//印章样式文件路径
                                // Same two parameter settings as index 36, both set to 1.
                                Cam.KoWnd.KoSetParam(21, 0, 1);//动态跟随缩放
                                Cam.KoWnd.KoSetParam(22, 0, 1);//动态跟随旋转

                                // Ends with entity type 11, the same value as index 36, so the two
                                // indexes are told apart only by the image path sent earlier.
                                Cam.KoWnd.KoSetFunctionMode(0);
                                Cam.KoWnd.KoSetEntityType(11);
                            }
                            break;
                    }
                }
            }
            catch
            {
                // The single error path for the whole handler. It passes 55 to MsgFromIni2
                // whatever the exception was, and then returns without rethrowing.
                MsgFromIni2(55);
            }
        }
    }
}

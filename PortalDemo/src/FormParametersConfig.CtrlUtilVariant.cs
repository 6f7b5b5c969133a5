using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WELSATO.Common;
using System;
using System.Threading;
using System.Diagnostics;

namespace PortalDemo
{
    public partial class FormParametersConfig : Form
    {
        public FormParametersConfig()
        {
            InitializeComponent();
#if WELSATO_TPASS
            btnGpiQuery.Visible = false;
            cbGPI1.Visible = false;
            cbGPI2.Visible = false;
            cbGPI3.Visible = false;
            cbGPI4.Visible = false;
            cbGPI5.Visible = false;
            cbGPI6.Visible = false;
            cbGPI7.Visible = false;
            cbGPI8.Visible = false;
            label5.Visible = false;
            label9.Visible = false;
            label10.Visible = false;
            label11.Visible = false;
            label26.Visible = false;
            label27.Visible = false;
            label28.Visible = false;
            log.Info("#### WELSATO_APS ------ no need GPI View");
#endif
        }
        #region 属性

        private Manager.CTRLDEVICE CtrlDevice
        {
            get { return Manager.CurrentCtrlDevice; }
        }

        private Manager.READERDEVICE ReaderDevice
        {
            get { return Manager.CurrentReaderDevice; }
        }

        private LOGHelper log = LOGHelper.Instance;
        private void SetHeadCount(bool isEnable, string loc)
        {
            if (!string.IsNullOrEmpty(loc) && loc == CtrlDevice.DeviceLocation)
            {
                if (isEnable)
                {
                    Debug.WriteLine("SetHeadCount=>cbHeadCountEnable.SelectedIndex = 1");
                    cbHeadCountEnable.SelectedIndex = 1;
                }
                else
                {
                    log.Info("SetHeadCount=>cbHeadCountEnable.SelectedIndex = 0");
                    cbHeadCountEnable.SelectedIndex = 0;
                }
            }
        }

        private void SetPeopleDisplay(string loc, int num)
        {
            if (!string.IsNullOrEmpty(loc) && loc == CtrlDevice.DeviceLocation)
            {
                if (num==1)
                {
                    log.Info("SetPeopleDisplay=>cbPeopleDisplay.SelectedIndex = 1");
                    cbPeopleDisplay.SelectedIndex = 1;
                }
                else if (num == 2)
                {
                    log.Info("SetPeopleDisplay=>cbPeopleDisplay.SelectedIndex = 2");
                    cbPeopleDisplay.SelectedIndex = 2;
                }
                else if (num == 3)
                {
                    log.Info("SetPeopleDisplay=>cbPeopleDisplay.SelectedIndex = 3");
                    cbPeopleDisplay.SelectedIndex = 3;
                }
                else if (num == 4)
                {
                    log.Info("SetPeopleDisplay=>cbPeopleDisplay.SelectedIndex = 4");
                    cbPeopleDisplay.SelectedIndex = 4;
                }
                else
                {
                    log.Info("SetPeopleDisplay=>cbPeopleDisplay.SelectedIndex = 0");
                    cbPeopleDisplay.SelectedIndex = 0;
                }
            }
        }

        private void SetPeopleDisplayMode(string loc,bool peopleinter,bool peoplein,bool peopleout,bool peopledis)
        {
            if (!string.IsNullOrEmpty(loc) && loc == CtrlDevice.DeviceLocation)
            {
                log.Info("SetPeopleDisplayMode=>"+ loc);
                ckbPeopleInter.Checked = peopleinter;
                ckbPeopleIn.Checked = peoplein;
                ckbPeopleOut.Checked = peopleout;
                ckbPeopleDisplay.Checked = peopledis;
            }
        }

        private void SetPeopleCount(string loc,int num,int type)
        {
            if (!string.IsNullOrEmpty(loc) && loc == CtrlDevice.DeviceLocation)
            {
                switch (type)
                {
                    case 1:
                        log.Info("SetPeopleCount=>numPeopleInter.Value = " + num.ToString());
                        numPeopleInter.Value = num;
                        break;
                    case 2:
                        log.Info("SetPeopleCount=>numPeopleIn.Value = " + num.ToString());
                        numPeopleIn.Value = num;
                       break;
                    case 3:
                        log.Info("SetPeopleCount=>numPeopleOut.Value = " + num.ToString());
                        numPeopleOut.Value = num;
                        break; 
                    default:
                        break;
                }
            }

        }

        private void SetIrJudgeLevel(string loc, int num, int mode)
        {
            if (!string.IsNullOrEmpty(loc) && loc == CtrlDevice.DeviceLocation)
            {
                if (mode==1)
                {
                    log.Info("无对射红外SetIrJudgeLevel=>cbIrTrigger1.SelectedIndex = " + num.ToString());
                    cbIrTrigger1.SelectedIndex = num;
                }
                else
                {
                    switch (num)
                    {
                        case 1:
                            log.Info("对射红外SetIrJudgeLevel=>cbIrTrigger1.SelectedIndex = " + num.ToString());
                            cbIrTrigger1.SelectedIndex = num;
                            break;
                        case 2:
                            log.Info("对射红外SetIrJudgeLevel=>cbIrTrigger2.SelectedIndex = " + num.ToString());
                            cbIrTrigger2.SelectedIndex = num;
                            break;
                        case 3:
                            log.Info("对射红外SetIrJudgeLevel=>cbIrTrigger3.SelectedIndex = " + num.ToString());
                            cbIrTrigger3.SelectedIndex = num;
                            break;
                        case 4:
                            log.Info("对射红外SetIrJudgeLevel=>cbIrTrigger4.SelectedIndex = " + num.ToString());
                            cbIrTrigger4.SelectedIndex = num;
                            break;
                        default:
                            break;
                    }
                }
            }

        }

        private void SetIrDirection(string loc, int num, int type)
        {
            if (!string.IsNullOrEmpty(loc) && loc == CtrlDevice.DeviceLocation)
            {
                switch (type)
                {
                    case 1:
                        log.Info("SetIrDirection=>IR1 Direction = " + num.ToString());
                        if (num==1)
                        {
                            cbDiretion1.SelectedIndex = 0;
                            cbDiretion1.BackColor = System.Drawing.SystemColors.Window;
                            ckbDiretion1.Checked = false;
                        }
                        else if (num ==2)
                        {
                            cbDiretion1.SelectedIndex = 1;
                            cbDiretion1.BackColor = System.Drawing.SystemColors.Window;
                            ckbDiretion1.Checked = false;
                        }
                        else
                        {
                            ckbDiretion1.Checked = true;
                            cbDiretion1.BackColor = System.Drawing.SystemColors.ScrollBar;
                        }
                        break;
                    case 2:
                        log.Info("SetIrDirection=>IR2 Direction = " + num.ToString());
                        if (num == 1)
                        {
                            cbDiretion2.SelectedIndex = 0;
                            cbDiretion2.BackColor = System.Drawing.SystemColors.Window;
                            ckbDiretion2.Checked = false;
                        }
                        else if (num == 2)
                        {
                            cbDiretion2.SelectedIndex = 1;
                            cbDiretion2.BackColor = System.Drawing.SystemColors.Window;
                            ckbDiretion2.Checked = false;
                        }
                        else
                        {
                            ckbDiretion2.Checked = true;
                            cbDiretion2.BackColor = System.Drawing.SystemColors.ScrollBar;
                        }
                        break;
                    case 3:
                        log.Info("SetIrDirection=>IR3 Direction = " + num.ToString());
                        if (num == 1)
                        {
                            cbDiretion3.SelectedIndex = 0;
                            cbDiretion3.BackColor = System.Drawing.SystemColors.Window;
                            ckbDiretion3.Checked = false;
                        }
                        else if (num == 2)
                        {
                            cbDiretion3.SelectedIndex = 1;
                            cbDiretion3.BackColor = System.Drawing.SystemColors.Window;
                            ckbDiretion3.Checked = false;
                        }
                        else
                        {
                            ckbDiretion3.Checked = true;
                            cbDiretion3.BackColor = System.Drawing.SystemColors.ScrollBar;
                        }
                        break;
                    case 4:
                        log.Info("SetIrDirection=>IR4 Direction = " + num.ToString());
                        if (num == 1)
                        {
                            cbDiretion4.SelectedIndex = 0;
                            cbDiretion4.BackColor = System.Drawing.SystemColors.Window;
                            ckbDiretion4.Checked = false;
                        }
                        else if (num == 2)
                        {
                            cbDiretion4.SelectedIndex = 1;
                            cbDiretion4.BackColor = System.Drawing.SystemColors.Window;
                            ckbDiretion4.Checked = false;
                        }
                        else
                        {
                            ckbDiretion4.Checked = true;
                            cbDiretion4.BackColor = System.Drawing.SystemColors.ScrollBar;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        private void SetIrTime(string loc, int num)
        {
            log.Info("SetIrTime()=>" +loc+","+ CtrlDevice.DeviceLocation + "," + num.ToString());
            if (!string.IsNullOrEmpty(loc) && loc == CtrlDevice.DeviceLocation)
            {
                log.Info("SetIrTime=>numIrTime_Value = " + num.ToString());
                numIrTime.Value = num;
            }
            else
            {
                log.Info("SetIrTime=>numIrTime_Value = 60");
                numIrTime.Value = 60;
            }
        }

        private void SetIrAlarm(string loc, int num)
        {
            if (!string.IsNullOrEmpty(loc) && loc == CtrlDevice.DeviceLocation)
            {
                log.Info("SetIrAlarm=>cbIRAlarmDirect= " + num.ToString());
                if (num==1)
                {
                    cbIRAlarmDirect.SelectedIndex = 0;
                }
                else
                {
                    cbIRAlarmDirect.SelectedIndex = 1;
                }

            }
        }

        private void SetIr(string loc, bool value)
        {
            if (!string.IsNullOrEmpty(loc) && loc == CtrlDevice.DeviceLocation)
            {
                if (value)
                {
                    log.Info("SetIr=>cbIREnable.SelectedIndex = 1");
                    cbIREnable.SelectedIndex = 1;
                }
                else
                {
                    log.Info("SetIr=>cbIREnable.SelectedIndex = 0");
                    cbIREnable.SelectedIndex = 0;
                }
            }
        }

        private void SetEasSet(string loc, int num)
        {
            if (!string.IsNullOrEmpty(loc) && loc == CtrlDevice.DeviceLocation)
            {
                if (num==0)
                {
                    log.Info("SetEasSet=>EAS Disble!");
                    ckbEas.Checked = false;
                    numEasTime.Value = 0;
                }
                else
                {
                    log.Info("SetEasSet=>EAS Enable!");
                    ckbEas.Checked = true;
                    numEasTime.Value = num;
                }
                numEasTime.Maximum = 255;
            }
        }
        private void SetGPO(string loc, int num, bool value)
        {
            if (!string.IsNullOrEmpty(loc) && loc == CtrlDevice.DeviceLocation)
            {
                switch (num)
                {
                    case 1:
                        EventQueue.Instance.AsynEventInvoke(delegate ()
                        {
                            ckbGPO1.Checked = true;
                            if (value)
                            {
                                log.Info("SetGPO=>cbGPO1.SelectedIndex = 1");
                                cbGPO1.SelectedIndex = 1;
                            }
                            else
                            {
                                log.Info("SetGPO=>cbGPO1.SelectedIndex = 0");
                                cbGPO1.SelectedIndex = 0;
                            }
                        });
                        break;
                    case 2:
                        EventQueue.Instance.AsynEventInvoke(delegate ()
                        {
                            ckbGPO2.Checked = true;
                            if (value)
                            {
                                log.Info("SetGPO=>cbGPO2.SelectedIndex = 1");
                                cbGPO2.SelectedIndex = 1;
                            }
                            else
                            {
                                log.Info("SetGPO=>cbGPO2.SelectedIndex = 0");
                                cbGPO2.SelectedIndex = 0;
                            }
                        });
                        break;
                    case 3:
                        EventQueue.Instance.AsynEventInvoke(delegate ()
                        {
                            ckbGPO3.Checked = true;
                            if (value)
                            {
                                log.Info("SetGPO=>cbGPO3.SelectedIndex = 1");
                                cbGPO3.SelectedIndex = 1;
                            }
                            else
                            {
                                log.Info("SetGPO=>cbGPO3.SelectedIndex = 0");
                                cbGPO3.SelectedIndex = 0;
                            }
                        });
                        break;
                    case 4:
                        EventQueue.Instance.AsynEventInvoke(delegate ()
                        {
                            ckbGPO4.Checked = true;
                            if (value)
                            {
                                log.Info("SetGPO=>cbGPO4.SelectedIndex = 1");
                                cbGPO4.SelectedIndex = 1;
                            }
                            else
                            {
                                log.Info("SetGPO=>cbGPO4.SelectedIndex = 0");
                                cbGPO4.SelectedIndex = 0;
                            }
                        });
                        break;
                    case 5:
                        EventQueue.Instance.AsynEventInvoke(delegate ()
                        {
                            ckbGPO5.Checked = true;
                            if (value)
                            {
                                log.Info("SetGPO=>cbGPO5.SelectedIndex = 1");
                                cbGPO5.SelectedIndex = 1;
                            }
                            else
                            {
                                log.Info("SetGPO=>cbGPO5.SelectedIndex = 0");
                                cbGPO5.SelectedIndex = 0;
                            }
                        });
                        break;
                    case 6:
                        EventQueue.Instance.AsynEventInvoke(delegate ()
                        {
                            ckbGPO6.Checked = true;
                            if (value)
                            {
                                log.Info("SetGPO=>cbGPO6.SelectedIndex = 1");
                                cbGPO6.SelectedIndex = 1;
                            }
                            else
                            {
                                log.Info("SetGPO=>cbGPO6.SelectedIndex = 0");
                                cbGPO6.SelectedIndex = 0;
                            }
                        });
                        break;
                    case 7:
                        EventQueue.Instance.AsynEventInvoke(delegate ()
                        {
                            ckbGPO7.Checked = true;
                            if (value)
                            {
                                log.Info("SetGPO=>cbGPO7.SelectedIndex = 1");
                                cbGPO7.SelectedIndex = 1;
                            }
                            else
                            {
                                log.Info("SetGPO=>cbGPO7.SelectedIndex = 0");
                                cbGPO7.SelectedIndex = 0;
                            }
                        });
                        break;
                    case 8:
                        EventQueue.Instance.AsynEventInvoke(delegate ()
                        {
                            ckbGPO8.Checked = true;
                            if (value)
                            {
                                log.Info("SetGPO=>cbGPO8.SelectedIndex = 1");
                                cbGPO8.SelectedIndex = 1;
                            }
                            else
                            {
                                log.Info("SetGPO=>cbGPO8.SelectedIndex = 0");
                                cbGPO8.SelectedIndex = 0;
                            }
                        });
                        break;
                    default:
                        break;
                }
            }
        }

        private void SetGPI(string loc, int num, bool value)
        {
            if (!string.IsNullOrEmpty(loc) && loc == CtrlDevice.DeviceLocation)
            {

                Debug.WriteLine("SetGPI=>loc = " + loc);
                switch (num)
                {
                    case 1:
                        EventQueue.Instance.AsynEventInvoke(delegate ()
                        {
                            if (value)
                            {
                                Debug.WriteLine("SetGPI=>cbGPI1.SelectedIndex = 0");
                                cbGPI1.SelectedIndex = 0;
                            }
                            else
                            {
                                Debug.WriteLine("SetGPI=>cbGPI1.SelectedIndex = 1");
                                cbGPI1.SelectedIndex = 1;
                            }
                        });
                        break;
                    case 2:
                        EventQueue.Instance.AsynEventInvoke(delegate ()
                        {
                            if (value)
                            {
                                Debug.WriteLine("SetGPI=>cbGPI2.SelectedIndex = 0");
                                cbGPI2.SelectedIndex = 0;
                            }
                            else
                            {
                                Debug.WriteLine("SetGPI=>cbGPI2.SelectedIndex = 1");
                                cbGPI2.SelectedIndex = 1;
                            }
                        });
                        break;
                    case 3:
                        EventQueue.Instance.AsynEventInvoke(delegate ()
                        {
                            if (value)
                            {
                                Debug.WriteLine("SetGPI=>cbGPI3.SelectedIndex = 0");
                                cbGPI3.SelectedIndex = 0;
                            }
                            else
                            {
                                Debug.WriteLine("SetGPI=>cbGPI3.SelectedIndex = 1");
                                cbGPI3.SelectedIndex = 1;
                            }
                        });
                        break;
                    case 4:
                        EventQueue.Instance.AsynEventInvoke(delegate ()
                        {
                            if (value)
                            {
                                Debug.WriteLine("SetGPI=>cbGPI4.SelectedIndex = 0");
                                cbGPI4.SelectedIndex = 0;
                            }
                            else
                            {
                                Debug.WriteLine("SetGPI=>cbGPI4.SelectedIndex = 1");
                                cbGPI4.SelectedIndex = 1;
                            }
                        });
                        break;
                    case 5:
                        EventQueue.Instance.AsynEventInvoke(delegate ()
                        {
                            if (value)
                            {
                                Debug.WriteLine("SetGPI=>cbGPI5.SelectedIndex = 0");
                                cbGPI5.SelectedIndex = 0;
                            }
                            else
                            {
                                Debug.WriteLine("SetGPI=>cbGPI5.SelectedIndex = 1");
                                cbGPI5.SelectedIndex = 1;
                            }
                        });
                        break;
                    case 6:
                        EventQueue.Instance.AsynEventInvoke(delegate ()
                        {
                            if (value)
                            {
                                Debug.WriteLine("SetGPI=>cbGPI6.SelectedIndex = 0");
                                cbGPI6.SelectedIndex = 0;
                            }
                            else
                            {
                                Debug.WriteLine("SetGPI=>cbGPI6.SelectedIndex = 1");
                                cbGPI6.SelectedIndex = 1;
                            }
                        });
                        break;
                    case 7:
                        EventQueue.Instance.AsynEventInvoke(delegate ()
                        {
                            if (value)
                            {
                                Debug.WriteLine("SetGPI=>cbGPI7.SelectedIndex = 0");
                                cbGPI7.SelectedIndex = 0;
                            }
                            else
                            {
                                Debug.WriteLine("SetGPI=>cbGPI7.SelectedIndex = 1");
                                cbGPI7.SelectedIndex = 1;
                            }
                        });
                        break;
                    case 8:
                        EventQueue.Instance.AsynEventInvoke(delegate ()
                        {
                            if (value)
                            {
                                Debug.WriteLine("SetGPI=>cbGPI8.SelectedIndex = 0");
                                cbGPI8.SelectedIndex = 0;
                            }
                            else
                            {
                                Debug.WriteLine("SetGPI=>cbGPI8.SelectedIndex = 1");
                                cbGPI8.SelectedIndex = 1;
                            }
                        });
                        break;
                    default:
                        break;
                }
            }
        }

        private void SetReaderId(string loc, string name)
        {
            if (CtrlDevice != null && !string.IsNullOrEmpty(loc) && loc == CtrlDevice.DeviceLocation)
            {
                if (cbReader.InvokeRequired)
                {
                    cbReader.BeginInvoke((MethodInvoker)delegate ()
                    {
                        log.Info("cbReader.InvokeRequired SetReaderId=>ModuleName = " + name);
                        if (cbReader.Items.Contains(name))
                            cbReader.SelectedIndex = cbReader.Items.IndexOf(name);
                    });
                }
                else
                {
                    log.Info("cbReader.No InvokeRequired SetReaderId=>ModuleName = " + name);
                    if (cbReader.Items.Contains(name))
                        cbReader.SelectedIndex = cbReader.Items.IndexOf(name);
                }
            }
            if (ReaderDevice != null && !string.IsNullOrEmpty(loc) && loc == ReaderDevice.DeviceLocation)
            {
                if (cbReader2.InvokeRequired)
                {

                    cbReader2.BeginInvoke((MethodInvoker)delegate ()
                    {
                        log.Info("cbReader2.InvokeRequired SetReaderId=>ModuleName = " + name);
                        if (cbReader2.Items.Contains(name))
                            cbReader2.SelectedIndex = cbReader2.Items.IndexOf(name);
                    });
                }
                else
                {
                    log.Info("cbReader2.No InvokeRequired SetReaderId=>ModuleName = " + name);
                    if (cbReader2.Items.Contains(name))
                        cbReader2.SelectedIndex = cbReader2.Items.IndexOf(name);
                }
            }
        }

        private void SetSystemName(bool bEnable, string loc, int mode)
        {
            if (bEnable && !string.IsNullOrEmpty(loc) && loc == ReaderDevice.DeviceLocation)
            {
                if (cbSystemMode.InvokeRequired)
                {
                    cbSystemMode.BeginInvoke((MethodInvoker)delegate ()
                    {
                        if (mode == 2)
                        {
                            log.Info("SetSystemName.InvokeRequired bEnable =" + bEnable + ",SelectedIndex =1");
                            cbSystemMode.SelectedIndex = 1;
                        }
                        else
                        {
                            log.Info("SetSystemName.InvokeRequired bEnable =" + bEnable + ",SelectedIndex =2");
                            cbSystemMode.SelectedIndex = 2;
                        }
                    });
                }
                else
                {
                    if (mode == 2)
                    {
                        log.Info("SetSystemName.No InvokeRequired bEnable =" + bEnable + ",SelectedIndex =1");
                        cbSystemMode.SelectedIndex = 1;
                    }
                    else
                    {
                        log.Info("SetSystemName.No InvokeRequired bEnable =" + bEnable + ",SelectedIndex =2");
                        cbSystemMode.SelectedIndex = 2;
                    }
                }
            }
            else if (bEnable && !string.IsNullOrEmpty(loc) && loc == CtrlDevice.DeviceLocation)
            {
                if (cbSystemMode.InvokeRequired)
                {
                    cbSystemMode.BeginInvoke((MethodInvoker)delegate ()
                    {
                        if (mode == 1)
                        {
                            log.Info("SetSystemName.InvokeRequired bEnable =" + bEnable + ",SelectedIndex =0");
                            cbSystemMode.SelectedIndex = 0;
                        }

                    });
                }
                else
                {
                    if (mode == 1)
                    {
                        log.Info("SetSystemName.No InvokeRequired bEnable =" + bEnable + ",SelectedIndex =0");
                        cbSystemMode.SelectedIndex = 0;
                    }

                }
            }
        }

        private void SetWorkMode(int mode, bool isEnable)
        {
            if (ReaderDevice != null)
            {
                if (cbWorkMode.InvokeRequired)
                {
                    cbWorkMode.BeginInvoke((MethodInvoker)delegate ()
                    {
                        log.Info("SetWorkMode=>cbWorkMode.InvokeRequired = " + mode + ",isEnable =" + isEnable);
                        if (mode == 0 && isEnable)
                        {

                            cbWorkMode.SelectedIndex = 0;

                        }
                        else if (mode == 1 && isEnable)
                        {

                            cbWorkMode.SelectedIndex = 1;

                        }
                        else if (mode == 2 && isEnable)
                        {

                            cbWorkMode.SelectedIndex = 2;

                        }
                        else
                            cbWorkMode.SelectedIndex = -1;

                    });
                }
                else
                {
                    log.Info("SetWorkMode=>No InvokeRequired = " + mode + ", isEnable =" + isEnable);
                    if (mode == 0 && isEnable)
                    {

                        cbWorkMode.SelectedIndex = 0;

                    }
                    else if (mode == 1 && isEnable)
                    {

                        cbWorkMode.SelectedIndex = 1;

                    }
                    else if (mode == 2 && isEnable)
                    {

                        cbWorkMode.SelectedIndex = 2;

                    }
                    else
                        cbWorkMode.SelectedIndex = -1;

                }
            }
        }

        private void SetDBMode(int mode, bool isEnable)
        {
            if (ReaderDevice != null)
            {
                if (cbUseDB.InvokeRequired)
                {
                    cbUseDB.BeginInvoke((MethodInvoker)delegate ()
                    {
                        log.Info("SetWorkMode=>cbWorkMode.InvokeRequired = " + mode + ", isEnable =" + isEnable);
                        if (mode == 0 && isEnable)
                        {
                            cbUseDB.SelectedIndex = 0;
                        }
                        else if (mode == 1 && isEnable)
                        {
                            cbUseDB.SelectedIndex = 1;
                        }
                        else
                            cbUseDB.SelectedIndex = -1;
                    });
                }
                else
                {
                    log.Info("SetWorkMode=>No InvokeRequired = " + mode + ",isEnable =" + isEnable);
                    if (mode == 0 && isEnable)
                    {

                        cbUseDB.SelectedIndex = 0;

                    }
                    else if (mode == 1 && isEnable)
                    {

                        cbUseDB.SelectedIndex = 1;

                    }
                    else
                        cbUseDB.SelectedIndex = -1;

                }
            }
        }
        private void SetFreq(int freq)
        {
            if (ReaderDevice != null)
            {
                log.Info("FormParametersConfig=>SetFreq=>val=" + freq.ToString() + ",loc=" + ReaderDevice.DeviceLocation);

                cbCarrier.SelectedIndex = freq;
            }
        }

        private void SetScanMode(int mode)
        {
            if (ReaderDevice != null)
            {
                if (mode == 0)
                {
                    cbInventoryMode.SelectedIndex = 0;
                }
                else if (mode == 1)
                {
                    cbInventoryMode.SelectedIndex = 1;
                }
                else if (mode == 2)
                {
                    cbInventoryMode.SelectedIndex = 2;
                }
                else
                {
                    log.Info("SetScanMode=>No mode for SetScanMode = " + mode);
                }
            }
        }

        private void SetEpcParamSpeed(int speed)
        {
            if (ReaderDevice != null)
            {
                cbEpcParamSpeed.SelectedIndex = speed;
            }
        }

        private void SetSession(int session)
        {
            if (ReaderDevice != null)
            {
                cbInventoryModeSession.SelectedIndex = session;

                cbEpcParamSession.SelectedIndex = session;
            }
        }

        private void SetFlag(int flag)
        {
            if (ReaderDevice != null)
            {
                cbEpcParamFlag.SelectedIndex = flag;
            }
        }
        private void SetQ(int q)
        {
            if (ReaderDevice != null)
            {
                cbEpcParamQ.SelectedIndex = q;
            }
        }

        private void SetAngleDirection(int mode)
        {
            if (ReaderDevice != null)
            {
                if (mode == 0)
                {
                    cmbAngleDirection.SelectedIndex = 0;
                    log.Info("SetAngleDirection=>SelectedIndex = " + mode);
                }
                else if (mode == 1)
                {
                    cmbAngleDirection.SelectedIndex = 1;
                    log.Info("SetAngleDirection=>SelectedIndex = " + mode);
                }
                else
                {
                    log.Info("SetAngleDirection=>Error!mode = " + mode);
                }
            }
        }

        private void SetBaseBand(int band)
        {
            if (ReaderDevice != null)
            {
                cmbRFLinkProfile.SelectedIndex = band;
            }

        }

        private void SetPortNum(string loc, int num)
        {
            if (CtrlDevice != null && !string.IsNullOrEmpty(loc) && loc == CtrlDevice.DeviceLocation)
            {
                if (cmbPortNum.InvokeRequired)
                {
                    cmbPortNum.BeginInvoke((MethodInvoker)delegate ()
                    {
                        if (num == 8)
                        {
                            cmbPortNum.SelectedIndex = 1;
                        }
                        else
                        {
                            cmbPortNum.SelectedIndex = 0;
                        }
                    });
                }
                else
                {
                    log.Info("CtrlDevice.No InvokeRequired=>SetPortNum=>val=" + num.ToString() + ",loc=" + CtrlDevice.DeviceLocation);
                    if (num == 8)
                    {
                        cmbPortNum.SelectedIndex = 1;
                    }
                    else
                    {
                        cmbPortNum.SelectedIndex = 0;
                    }
                }
            }
        }
        private void SetPortSta(string loc, int[] sta)
        {
            if (CtrlDevice != null && !string.IsNullOrEmpty(loc) && loc == CtrlDevice.DeviceLocation)
            {
                string strInfo = "config port:", strEror = "config port:";
                if (sta[0] == 1)
                {
                    strInfo += " 1";
                }
                else
                {
                    strEror += " 1";
                }

                if (sta[1] == 1)
                {
                    strInfo += " 2";
                }
                else
                {
                    strEror += " 2";
                }

                if (sta[2] == 1)
                {
                    strInfo += " 3";
                }
                else
                {
                    strEror += " 3";
                }

                if (sta[3] == 1)
                {
                    strInfo += " 4";
                }
                else
                {
                    strEror += " 4";
                }

                if (sta[4] == 1)
                {
                    strInfo += " 5";
                }
                else
                {
                    strEror += " 5";
                }

                if (sta[5] == 1)
                {
                    strInfo += " 6";
                }
                else
                {
                    strEror += " 6";
                }

                if (sta[6] == 1)
                {
                    strInfo += " 7";
                }
                else
                {
                    strEror += " 7";
                }

                if (sta[7] == 1)
                {
                    strInfo += " 8";
                }
                else
                {
                    strEror += " 8";
                }
            }
        }
        #endregion

        private void FormParametersConfig_Load(object sender, EventArgs e)
        {
            log.Info("FormParametersConfig_Loaded.....::" + Manager.CurrentCtrlDevices.Count + ";readers=" + Manager.CurrentReaderDevices.Count);
            Manager.getUpDownConnect();

            if (Manager.CurrentReaderDevices.Count == 0)
            {
                tabCtrlParamConfig.TabPages.Remove(this.tabPReader);
            }
            else
            {
                log.Info("FormParametersConfig_Loaded.....:ReaderNumber=" + Manager.CurrentReaderDevices[0].ReaderNumber);
                if (Manager.CurrentReaderDevices[0].ReaderNumber != Constant.ReaderNumber.READER_210)
                {
                    #region tabpage2
                    tabCtrlParamConfig.TabPages.Remove(this.tabPIR);
                    if (Manager.CurrentCtrlDevices[0].DeviceType == Constant.CHANNEL.AL60D)
                    {
                        tabCtrlParamConfig.TabPages.Remove(this.tabpPortTest);
                        if (!CtrlUtil.getSupprot2310_gpio())
                        {
                            tabCtrlParamConfig.TabPages.Remove(this.tabGPIO);
                        }
                    }
                    else if (Manager.CurrentCtrlDevices[0].DeviceType == Constant.CHANNEL.LD30)
                    {
                        tabCtrlParamConfig.TabPages.Remove(this.tabGPIO);
                        tabCtrlParamConfig.TabPages.Remove(this.tabPIR);
                    }
                    else if (Manager.CurrentCtrlDevices[0].DeviceType == Constant.CHANNEL.HCU1)
                    {
                        tabCtrlParamConfig.TabPages.Remove(this.tabpPortTest);
                        tabCtrlParamConfig.TabPages.Remove(this.tabGPIO);
                        tabCtrlParamConfig.TabPages.Remove(this.tabPIR);
                    }
                    else
                    {
                        CtrlUtil.getIrJudgeLevel(CtrlDevice);
                        CtrlUtil.getPortNum(CtrlDevice);
                        CtrlUtil.getDeviceGPO1(CtrlDevice);
                        CtrlUtil.getDeviceGPO2(CtrlDevice);
                        CtrlUtil.SelectPortSta(CtrlDevice);
                        CtrlUtil.getPortSta(CtrlDevice);
                        CtrlUtil.getGPI(CtrlDevice);
                        CtrlUtil.GetDevWorkMode(CtrlDevice);
                        ckbDiretion1.Checked = false;
                        ckbDiretion2.Checked = false;
                        ckbDiretion3.Checked = false;
                        ckbDiretion4.Checked = false;
                        cbDiretion1.BackColor = System.Drawing.SystemColors.Window;
                        cbDiretion2.BackColor = System.Drawing.SystemColors.Window;
                        cbDiretion3.BackColor = System.Drawing.SystemColors.Window;
                        cbDiretion4.BackColor = System.Drawing.SystemColors.Window;
                        cbHeadCountEnable.SelectedIndex = -1;
                        cbPeopleDisplay.SelectedIndex = -1;
                        ckbPeopleIn.Checked = false;
                        ckbPeopleInter.Checked = false;
                        ckbPeopleOut.Checked = false;
                        ckbPeopleDisplay.Checked = false;
                        cbIrTrigger1.SelectedIndex = -1;
                        cbIrTrigger2.SelectedIndex = -1;
                        cbIrTrigger3.SelectedIndex = -1;
                        cbIrTrigger4.SelectedIndex = -1;
                        ckbGPO1.Checked = false;
                        ckbGPO2.Checked = false;
                        ckbGPO3.Checked = false;
                        ckbGPO4.Checked = false;
                        ckbGPO5.Checked = false;
                        ckbGPO6.Checked = false;
                        ckbGPO7.Checked = false;
                        ckbGPO8.Checked = false;
                    }
                    #endregion
                }
                else
                {
                    tabCtrlParamConfig.TabPages.Remove(this.tabPIR);
                    tabCtrlParamConfig.TabPages.Remove(this.tabPEAS);
                    tabCtrlParamConfig.TabPages.Remove(this.tabGPIO);
                    tabCtrlParamConfig.TabPages.Remove(this.tabPServer);
                    tabCtrlParamConfig.TabPages.Remove(this.tabpPortTest);
                }

                int iCount = tabCtrlParamConfig.TabPages.Count;
                log.Info("FormParametersConfig_Loaded.....:tabPage.Count=" + iCount);
                if (iCount == 5)
                {
                    this.Size = new System.Drawing.Size(400, 560);
                }
                else if (iCount == 4)
                {
                    this.Size = new System.Drawing.Size(400, 480);
                }
            }
            SetPortSta(CtrlDevice.DeviceLocation, CtrlDevice.PortStatus1);
        }

        public void UpdateSelf()
        {
            log.Info("UpdateSelf.....");
            Manager.OnSetHeadCount += new Manager.DelSetHeadCount(SetHeadCount);
            Manager.OnSetPeopleDisplay += new Manager.DelSetPeopleDisplay(SetPeopleDisplay);
            Manager.OnSetPeopleCount += new Manager.DelSetPeopleCount(SetPeopleCount);
            Manager.OnSetPeopleDisplayMode += new Manager.DelSetPeopleDisplayMode(SetPeopleDisplayMode);
            Manager.OnSetIrJudgeLevel += new Manager.DelSetIrJudgeLevel(SetIrJudgeLevel);
            Manager.OnSetIrDirection += new Manager.DelSetIrDirection(SetIrDirection);
            Manager.OnSetIrTime += new Manager.DelSetIrTime(SetIrTime);
            Manager.OnSetIrAlarm += new Manager.DelSetIrAlarm(SetIrAlarm);
            Manager.OnSetIr += new Manager.DelSetIr(SetIr);
            Manager.OnSetEasSet += new Manager.DelSetEasSet(this.SetEasSet);
            Manager.OnGPO1_Set += new Manager.DelGPO1_Set(this.GPO1_Set);
            Manager.OnGPO2_Set += new Manager.DelGPO2_Set(this.GPO2_Set);
            Manager.OnGPO3_Set += new Manager.DelGPO3_Set(this.GPO3_Set);
            Manager.OnGPO4_Set += new Manager.DelGPO4_Set(this.GPO4_Set);
            Manager.OnGPO5_Set += new Manager.DelGPO5_Set(GPO5_Set);
            Manager.OnGPO6_Set += new Manager.DelGPO6_Set(GPO6_Set);
            Manager.OnGPO7_Set += new Manager.DelGPO7_Set(GPO7_Set);
            Manager.OnGPO8_Set += new Manager.DelGPO8_Set(GPO8_Set);
            Manager.OnGPI_Set += new Manager.DelGPI_Set(SetGPI);
            Manager.OnSetSystemName += new Manager.DelSetSystemName(this.SetSystemName);
            Manager.OnSetDBMode += new Manager.DelSetDBMode(this.SetDBMode);
            Manager.OnSetWorkMode += new Manager.DelSetWorkMode(this.SetWorkMode);
            Manager.OnSetInvScanMode += new Manager.DelSetInvScanMode(this.SetScanMode);
            Manager.OnSetEpcParamScanMode += new Manager.DelSetEpcParamScanMode(this.SetScanMode);
            Manager.OnSetEpcParamSpeed += new Manager.DelSetEpcParamSpeed(this.SetEpcParamSpeed);
            Manager.OnSetSession += new Manager.DelSetSession(this.SetSession);
            Manager.OnSetEpcParamSession += new Manager.DelSetEpcParamSession(this.SetSession);
            Manager.OnSetFlag += new Manager.DelSetFlag(this.SetFlag);
            Manager.OnSetEpcParamFlag += new Manager.DelSetEpcParamFlag(this.SetFlag);
            Manager.OnSetEpcParamQ += new Manager.DelSetEpcParamQ(this.SetQ);
            Manager.OnSetAngleDirection += new Manager.DelSetAngleDirection(this.SetAngleDirection);
            Manager.OnSetFreq += new Manager.DelSetFreq(SetFreq);
            Manager.OnSetBaseBand += new Manager.DelSetBaseBand(this.SetBaseBand);
            Manager.OnSetPortNum += new Manager.DelSetPortNum(this.SetPortNum);
            Manager.OnSetPortSta += new Manager.DelSetPortSta(this.SetPortSta);
            Manager.OnSetReaderId += new Manager.DelSetReaderId(this.SetReaderId);
        }

        #region 人数设置
        private void btnHeadCountQuery_Click(object sender, EventArgs e)
        {
            CtrlUtil.getheadCounter(CtrlDevice);
        }

        private void btnHeadCountConfig_Click(object sender, EventArgs e)
        {
            if (cbHeadCountEnable.SelectedIndex == 1)
            {
                CtrlUtil.SethCounterMode(CtrlDevice, 1);
            }
            else if (cbHeadCountEnable.SelectedIndex == 0)
            {
                CtrlUtil.SethCounterMode(CtrlDevice, 0);
            }
            else
            {
                MessageBox.Show("请先选择状态，再进行设置！", "人数统计模块设置");
            }
        }

        private void btnPeopleQuery_Click(object sender, EventArgs e)
        {
            CtrlUtil.getNumberFromCtrl(CtrlDevice);
            Thread.Sleep(100);
            CtrlUtil.getAllowOption(CtrlDevice);
        }

        private void btnPeopleConfig_Click(object sender, EventArgs e)
        {

            CtrlUtil.SendNumberToCtrl(CtrlDevice, (int)numPeopleInter.Value);
            Thread.Sleep(100);
            CtrlUtil.SendAllowOption(CtrlDevice, ckbPeopleInter.Checked, ckbPeopleIn.Checked,
                ckbPeopleOut.Checked, ckbPeopleDisplay.Checked, cbPeopleDisplay.SelectedIndex);

        }
        #endregion

        #region 红外定向
        private void btnIODirectionQuery_Click(object sender, EventArgs e)
        {
            CtrlUtil.GetIODirection(CtrlDevice, 1);
            Thread.Sleep(100);
            CtrlUtil.GetIODirection(CtrlDevice, 2);
            Thread.Sleep(100);
            CtrlUtil.GetIODirection(CtrlDevice, 3);
            Thread.Sleep(100);
            CtrlUtil.GetIODirection(CtrlDevice, 4);

        }

        private void btnIODirectionConfig_Click(object sender, EventArgs e)
        {
            if (ckbDiretion1.Checked)
            {
                CtrlUtil.SetInfraredDirection(CtrlDevice, 1, 0);
            }
            else
            {
                if (cbDiretion1.SelectedIndex == 0)
                {
                    CtrlUtil.SetInfraredDirection(CtrlDevice, 1, 1);
                }
                else if (cbDiretion1.SelectedIndex == 1)
                {
                    CtrlUtil.SetInfraredDirection(CtrlDevice, 1, 2);
                }
                else
                {
                    MessageBox.Show("请先选择红外1方向，再进行设置！", "IR1:红外定向设置");
                    return;
                }
            }
            if (ckbDiretion2.Checked)
            {
                CtrlUtil.SetInfraredDirection(CtrlDevice, 2, 0);
            }
            else
            {
                if (cbDiretion2.SelectedIndex == 0)
                {
                    CtrlUtil.SetInfraredDirection(CtrlDevice, 2, 1);
                }
                else if (cbDiretion2.SelectedIndex == 1)
                {
                    CtrlUtil.SetInfraredDirection(CtrlDevice, 2, 2);
                }
                else
                {
                    MessageBox.Show("请先选择红外2方向，再进行设置！", "IR2:红外定向设置");
                    return;
                }
            }

            if (ckbDiretion3.Checked)
            {
                CtrlUtil.SetInfraredDirection(CtrlDevice, 3, 0);
            }
            else
            {
                if (cbDiretion3.SelectedIndex == 0)
                {
                    CtrlUtil.SetInfraredDirection(CtrlDevice, 3, 1);
                }
                else if (cbDiretion3.SelectedIndex == 1)
                {
                    CtrlUtil.SetInfraredDirection(CtrlDevice, 3, 2);
                }
                else
                {
                    MessageBox.Show("请先选择红外3方向，再进行设置！", "IR3:红外定向设置");
                    return;
                }
            }

            if (ckbDiretion4.Checked)
            {
                CtrlUtil.SetInfraredDirection(CtrlDevice, 4, 0);
            }
            else
            {
                if (cbDiretion4.SelectedIndex == 0)
                {
                    CtrlUtil.SetInfraredDirection(CtrlDevice, 4, 1);
                }
                else if (cbDiretion4.SelectedIndex == 1)
                {
                    CtrlUtil.SetInfraredDirection(CtrlDevice, 4, 2);
                }
                else
                {
                    MessageBox.Show("请先选择红外4方向，再进行设置！", "IR4:红外定向设置");
                    return;
                }
            }
        }

        private void ckbDiretion1_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbDiretion1.Checked)
            {
                cbDiretion1.BackColor = System.Drawing.SystemColors.ScrollBar;
            }
            else
            {
                cbDiretion1.BackColor = System.Drawing.SystemColors.Window;
            }
        }
        private void ckbDiretion2_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbDiretion2.Checked)
            {
                cbDiretion2.BackColor = System.Drawing.SystemColors.ScrollBar;
            }
            else
            {
                cbDiretion2.BackColor = System.Drawing.SystemColors.Window;
            }
        }

        private void ckbDiretion3_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbDiretion3.Checked)
            {
                cbDiretion3.BackColor = System.Drawing.SystemColors.ScrollBar;
            }
            else
            {
                cbDiretion3.BackColor = System.Drawing.SystemColors.Window;
            }
        }

        private void ckbDiretion4_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbDiretion4.Checked)
            {
                cbDiretion4.BackColor = System.Drawing.SystemColors.ScrollBar;
            }
            else
            {
                cbDiretion4.BackColor = System.Drawing.SystemColors.Window;
            }
        }

        private void btnIrConfig_Click(object sender, EventArgs e)
        {
            CtrlUtil.SetIrTime(CtrlDevice, Convert.ToInt32(numIrTime.Value));
        }
        private void btnIrQuery_Click(object sender, EventArgs e)
        {
            CtrlUtil.GetIrTime(CtrlDevice);
        }
        #endregion

        #region 红外详细设置
        private void btnIREnableSet_Click(object sender, EventArgs e)
        {
            if (cbIREnable.SelectedIndex < 0 || cbIRAlarmDirect.SelectedIndex < 0)
            {
                MessageBox.Show("请先选择红外状态，再进行设置！", "红外功能设置");
            }
            else
            {
                if (cbIRAlarmDirect.SelectedIndex == 0 && cbIREnable.SelectedIndex == 1)
                {
                    CtrlUtil.SetIrEnable(CtrlDevice, 1);
                    Thread.Sleep(100);
                    CtrlUtil.SetIrAlarm(CtrlDevice, 1);
                }
                else if (cbIRAlarmDirect.SelectedIndex == 1 && cbIREnable.SelectedIndex == 1)
                {
                    CtrlUtil.SetIrEnable(CtrlDevice, 1);
                    Thread.Sleep(100);
                    CtrlUtil.SetIrAlarm(CtrlDevice, 0);
                }
                else
                {
                    CtrlUtil.SetIrEnable(CtrlDevice, 0);
                }
            }
        }

        private void btnIRENableQuery_Click(object sender, EventArgs e)
        {
            CtrlUtil.GetIrEnable(CtrlDevice);
            Thread.Sleep(100);
            CtrlUtil.GetIrAlarm(CtrlDevice);
        }
        #endregion

        #region GPIO设置
        private void btnGpoConfig_Click(object sender, EventArgs e)
        {
            CtrlDevice.nResult = -1;
            if (ckbGPO1.Checked == true)
            {
                CtrlUtil.SetGPO(CtrlDevice, 1, 0);
            }
            else
            {
                if (cbGPO1.SelectedIndex == 0)
                {
                    CtrlUtil.SetGPO(CtrlDevice, 1, 1);
                }
                else if (cbGPO1.SelectedIndex == 1)
                {
                    CtrlUtil.SetGPO(CtrlDevice, 1, 2);
                }
                else
                {
                    MessageBox.Show("请先选择继电器1状态，再进行GPO1设置！", "GPIO输出控制");
                    return;
                }
                log.Info("btnGpoConfig_Click =>GPO1=" + ckbGPO1.Checked.ToString());
                Thread.Sleep(50);
            }
            if (ckbGPO2.Checked == true)
            {
                CtrlUtil.SetGPO(CtrlDevice, 2, 0);
            }
            else
            {
                if (cbGPO2.SelectedIndex == 0)
                {
                    CtrlUtil.SetGPO(CtrlDevice, 2, 1);
                }
                else if (cbGPO2.SelectedIndex == 1)
                {
                    CtrlUtil.SetGPO(CtrlDevice, 2, 2);
                }
                else
                {
                    MessageBox.Show("请先选择继电器状态，再进行GPO2设置！", "GPIO输出控制");
                    return;
                }
            }

            if (ckbGPO3.Checked == true)
            {
                CtrlUtil.SetGPO(CtrlDevice, 3, 0);
            }
            else
            {
                if (cbGPO3.SelectedIndex == 0)
                {
                    CtrlUtil.SetGPO(CtrlDevice, 3, 1);
                }
                else if (cbGPO3.SelectedIndex == 1)
                {
                    CtrlUtil.SetGPO(CtrlDevice, 3, 2);
                }
                else
                {
                    MessageBox.Show("请先选择继电器状态，再进行GPO3设置！", "GPIO输出控制");
                    return;
                }
            }


            if (ckbGPO4.Checked == true)
            {
                CtrlUtil.SetGPO(CtrlDevice, 4, 0);
            }
            else
            {
                if (cbGPO4.SelectedIndex == 0)
                {
                    CtrlUtil.SetGPO(CtrlDevice, 4, 1);
                }
                else if (cbGPO4.SelectedIndex == 1)
                {
                    CtrlUtil.SetGPO(CtrlDevice, 4, 2);
                }
                else
                {
                    MessageBox.Show("请先选择继电器状态，再进行GPO4设置！", "GPIO输出控制");
                    return;
                }
            }

            if (ckbGPO5.Checked == true)
            {
                CtrlUtil.SetGPO(CtrlDevice, 5, 0);
            }
            else
            {
                if (cbGPO5.SelectedIndex == 0)
                {
                    CtrlUtil.SetGPO(CtrlDevice, 5, 1);
                }
                else if (cbGPO5.SelectedIndex == 1)
                {
                    CtrlUtil.SetGPO(CtrlDevice, 5, 2);
                }
                else
                {
                    MessageBox.Show("请先选择继电器状态，再进行GPO5设置！", "GPIO输出控制");
                    return;
                }
            }

            if (ckbGPO6.Checked == true)
            {
                CtrlUtil.SetGPO(CtrlDevice, 6, 0);
            }
            else
            {
                if (cbGPO6.SelectedIndex == 0)
                {
                    CtrlUtil.SetGPO(CtrlDevice, 6, 1);
                }
                else if (cbGPO6.SelectedIndex == 1)
                {
                    CtrlUtil.SetGPO(CtrlDevice, 6, 2);
                }
                else
                {
                    MessageBox.Show("请先选择继电器状态，再进行GPO6设置！", "GPIO输出控制");
                    return;
                }
            }

            if (ckbGPO7.Checked == true)
            {
                CtrlUtil.SetGPO(CtrlDevice, 7, 0);
            }
            else
            {
                if (cbGPO7.SelectedIndex == 0)
                {
                    CtrlUtil.SetGPO(CtrlDevice, 7, 1);
                }
                else if (cbGPO7.SelectedIndex == 1)
                {
                    CtrlUtil.SetGPO(CtrlDevice, 7, 2);
                }
                else
                {
                    MessageBox.Show("请先选择继电器状态，再进行GPO7设置！", "GPIO输出控制");
                    return;
                }
            }
            if (ckbGPO8.Checked)
            {
                CtrlUtil.SetGPO(CtrlDevice, 8, 0);
            }
            else
            {
                if (cbGPO8.SelectedIndex == 0)
                {
                    CtrlUtil.SetGPO(CtrlDevice, 8, 1);
                }
                else if (cbGPO8.SelectedIndex == 1)
                {
                    CtrlUtil.SetGPO(CtrlDevice, 8, 2);
                }
                else
                {
                    MessageBox.Show("请先选择继电器状态，再进行GPO8设置！", "GPIO输出控制");
                    return;
                }
            }

        }
        private void btnGpiQuery_Click(object sender, EventArgs e)
        {
            log.Info("btnGpiQuery_Click, before=>CtrlUtil.getGPI(CtrlDevice)");
            CtrlUtil.getGPI(CtrlDevice);
            log.Info("btnGpiQuery_Click, CtrlDevice.Location=" + CtrlDevice.DeviceLocation);
            log.Info("btnGpiQuery_Click, CtrlDevice.DeviceName=" + CtrlDevice.DeviceName);
            log.Info("btnGpiQuery_Click, CtrlDevice.ServerPort=" + CtrlDevice.ServerPort);
        }

        #endregion

        #region EAS设置
        private void btnEasModify_Click(object sender, EventArgs e)
        {
            if (CtrlDevice.bEasEnable == false)
            {
                MessageBox.Show("请先启用 EAS功能！");
            }
            else
            {
                string reg = "^[a-fA-F0-9]+$";
                System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(reg);
                Boolean testValue1 = r.IsMatch(txtEasData.Text);
                Boolean testValue2 = r.IsMatch(txtEasMask.Text);
                if (txtEasData.TextLength == 0)
                {
                    MessageBox.Show("匹配值不能为空，不能为空！", "");
                    txtEasData.Focus();
                }
                else if (txtEasMask.TextLength == 0)
                {
                    MessageBox.Show("掩码值不能为空，不能为空", "");
                    txtEasMask.Focus();
                }
                else if (lstEas.CheckedIndices.Count == 0)
                {
                    MessageBox.Show("请选择鉴权匹配组！", "");
                    lstEas.Focus();
                }
                else if (txtEasData.TextLength > 2 && txtEasData.TextLength < 32 && !testValue1)
                {
                    MessageBox.Show("匹配值是16进制，输入小于32位字符串！(注：两字符一字节)", "EAS Mode：" + cbEasMode.SelectedItem.ToString());
                }
                else if (txtEasMask.TextLength > 2 && txtEasMask.TextLength < 32 && !testValue2)
                {
                    MessageBox.Show("请输入0-9之间的数字，且字符数为32位字符！", "EAS Mode：" + cbEasMode.SelectedItem.ToString());
                }
                else if (txtEasData.TextLength - txtEasMask.TextLength != 0)
                {
                    MessageBox.Show("匹配长度和掩码长度不一致，请重新输入！", "EAS Mode：" + cbEasMode.SelectedItem.ToString());
                }
                else
                {
                    CtrlUtil.SetEasData(CtrlDevice, cbEasMode.SelectedIndex + 1, numEasTime.Value, txtEasData.Text,
                        txtEasMask.Text, lstEas.CheckedIndices);
                }
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbEas.Checked)
            {
                CtrlUtil.EasSelect = true;
                CtrlDevice.bEasEnable = true;
            }
            else
            {
                if (CtrlUtil.EasSelect)
                {
                    CtrlUtil.EasSelect = false;
                    ckbEas.Checked = false;
                    CtrlDevice.bEasEnable = false;
                    MessageBox.Show("请点击查询，获取 EAS功能的匹配的值，再启用！", "查询EAS信息");
                }

            }
        }

        private void txtEasData_TextChanged(object sender, EventArgs e)
        {
            lblLen.Text = txtEasData.Text.Length.ToString();
        }

        private void lstEas_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.NewValue == CheckState.Checked)
            {
                var Value = e.Index + 1;
                if (Value == 10)
                {
                    Value = 0;
                }
                log.Info("#### Value=" + Value);
                CtrlUtil.Specif_EasChecked[Value] = true;
            }
            else
            {
                var Value = e.Index + 1;
                if (Value == 10)
                {
                    Value = 0;
                }
                log.Info("@@@@ Value=" + Value);
                CtrlUtil.Specif_EasChecked[Value] = false;
            }
            for (int i = 0; i < lstEas.Items.Count; i++)
            {
                if (lstEas.CheckedIndices.Contains(i))
                {
                    log.Info("-->lstEas_ItemCheck " + i.ToString() + " is checked");
                }
            }
        }

        private void lstEas_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void btnBin_Click(object sender, EventArgs e)
        {
            if (cbEasMode.SelectedIndex == 0)
            {
                Uhf2000Api.HexStringBin(txtEasData.Text.Remove(0, 2));
            }
            else if (cbEasMode.SelectedIndex == 1)
            {
                Uhf2000Api.HexStringBin(txtEasData.Text.Remove(0, 3));
            }
            else if (cbEasMode.SelectedIndex == 2)
            {
                Uhf2000Api.HexStringBin(txtEasData.Text.Remove(0, 2));
            }
            else
            {
                Uhf2000Api.HexStringBin(txtEasData.Text.Remove(0, 3));
            }
        }

        private void btnEasConfig_Click(object sender, EventArgs e)
        {
            if (lstEas.CheckedIndices.Count == 0)
            {
                MessageBox.Show("请至少选择一个输出方式！", "");
                lstEas.Focus();
            }
            else
            {
                CtrlUtil.SetEasSet(CtrlDevice, numEasTime.Value);
                if (cbEasMode.SelectedIndex <0)
                {
                    cbEasMode.SelectedIndex = 0;
                }
                CtrlUtil.SetEasData(CtrlDevice, cbEasMode.SelectedIndex + 1, numEasTime.Value, txtEasData.Text,
                    txtEasMask.Text, lstEas.CheckedIndices);
            }
        }

        private void btnEasQuery_Click(object sender, EventArgs e)
        {
            CtrlUtil.GetEasSet(CtrlDevice);
            Thread.Sleep(100);
            CtrlUtil.GetEasData(CtrlDevice);
            log.Info("btnEasQuery_Click=>EasSelect = " + CtrlUtil.EasSelect);
            if (CtrlUtil.EasSelect)
            {
                ckbEas.Checked = true;
            }
            else
            {
                ckbEas.Checked = false;
            }
            lstEas.SelectedIndex = 0;
        }
        #endregion

        #region 服务端
        private void btnHttpServiceConfig_Click(object sender, EventArgs e)
        {
        }

        private void btnHttpServiceQuery_Click(object sender, EventArgs e)
        {
        }

        private void btnMqttServiceSet_Click(object sender, EventArgs e)
        {
        }

        private void btnMqttServiceQuery_Click(object sender, EventArgs e)
        {
        }

        private void btnClientNodeConfig_Click(object sender, EventArgs e)
        {
        }

        private void btnClientNodeQuery_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region 读卡器设置
        #region 工作模式
        private void btnSystemModeQuery_Click(object sender, EventArgs e)
        {
            CtrlUtil.getSystemName(ReaderDevice);
            Thread.Sleep(100);
            int[] WorkMode = new int[3];
            CtrlUtil.GetDevWorkMode(CtrlDevice, WorkMode);
            Thread.Sleep(100);
            CtrlUtil.getReadUseDB(ReaderDevice);
        }

        private void btnSystemModeConfig_Click(object sender, EventArgs e)
        {

            if (cbSystemMode.SelectedIndex < 0)
            {
                MessageBox.Show("请选择系统模式！", "读写器系统模式");
            }
            else if (cbSystemMode.SelectedIndex == 0)
            {
                if (cbWorkMode.SelectedIndex < 0)
                {
                    MessageBox.Show("请选择工作模式！", "读写器系统模式");
                }
                else
                {
                    int[] WorkMode = null;
                    if (cbWorkMode.SelectedIndex == 0)
                    {
                        WorkMode = new int[3] { 1, 0, 0 };
                    }
                    else if (cbWorkMode.SelectedIndex == 1)
                    {
                        WorkMode = new int[3] { 0, 1, 0 };
                    }
                    else if (cbWorkMode.SelectedIndex == 2)
                    {
                        WorkMode = new int[3] { 0, 0, 1 };
                    }
                    if (WorkMode != null)
                    {
                        CtrlUtil.SetDevWorkMode(CtrlDevice, WorkMode);
                    }
                    else
                    {
                        MessageBox.Show("Systm Mode Error!", "读写器系统模式");
                    }
                }
            }
            else if (cbUseDB.SelectedIndex < 0)
            {
                MessageBox.Show("请选择数据库模式！", "读写器系统模式");
            }
            else
            {
                CtrlUtil.SetSystemName(ReaderDevice, cbSystemMode.SelectedIndex + 1);
                Thread.Sleep(100);
                CtrlUtil.SetUseDB(ReaderDevice, cbUseDB.SelectedIndex);
            }
        }
        #endregion

        #region 盘存模式
        private void btnInventoryModeQuery_Click(object sender, EventArgs e)
        {
            CtrlUtil.GetFreq(ReaderDevice);
            Thread.Sleep(100);
            CtrlUtil.GetScanMode(ReaderDevice);
            Thread.Sleep(100);
            Mdparamset msp = Manager.getCmdParamSet(ReaderDevice);
            CtrlUtil.fw_profile_get_inv(Manager.HAdapter, ref msp);
            Thread.Sleep(100);
            CtrlUtil.getRepeats(ReaderDevice);

        }

        private void btnInventoryModeConfig_Click(object sender, EventArgs e)
        {
            if (cbInventoryMode.SelectedIndex == 0)
            {
                CtrlUtil.SetScanMode(ReaderDevice, 0);
                CtrlUtil.SetSession(ReaderDevice, cbInventoryModeSession.SelectedIndex);
                Thread.Sleep(100);
                CtrlUtil.SetscanRepeats(ReaderDevice, (int)numInventoryModeRepeat.Value);
            }
            else if (cbInventoryMode.SelectedIndex == 1)
            {
                CtrlUtil.SetScanMode(ReaderDevice, 1);
                Mdparamset msp = Manager.getCmdParamSet(ReaderDevice);
                msp.command = Constant.CmdSet.INVENTORY;
                msp.parameter = Constant.InvSetting.INVENTORYSET;
                CtrlUtil.fw_profile_get_inv(Manager.HAdapter, ref msp);
                MessageBox.Show(msp.msgInfo, "请耐心等待完成");
                Thread.Sleep(1000);
                msp.Set_para(ref msp, 0xFF, cbInventoryModeSession.SelectedIndex, cbInventoryModeFlag.SelectedIndex, (int)numInventoryModeRepeat.Value, 0x02);
                CtrlUtil.fw_profile_set_inv(Manager.HAdapter, ref msp);
                MessageBox.Show(msp.msgInfo, "请耐心等待完成");
                Thread.Sleep(1000);
            }
            else if (cbInventoryMode.SelectedIndex == 2)
            {
                Mdparamset msp = Manager.getCmdParamSet(ReaderDevice);
                msp.command = Constant.CmdSet.INVENTORY;
                msp.parameter = Constant.InvSetting.INVENTORYSET;
                CtrlUtil.fw_profile_get_inv(Manager.HAdapter, ref msp);
                MessageBox.Show(msp.msgInfo, "请耐心等待完成");
                Thread.Sleep(1000);
                msp.Set_para(ref msp, 0xFF, cbInventoryModeSession.SelectedIndex, cbInventoryModeFlag.SelectedIndex, (int)numInventoryModeRepeat.Value, ReaderDevice.ScanMode);
                CtrlUtil.fw_profile_set_inv(Manager.HAdapter, ref msp);
                Thread.Sleep(1000);
                MessageBox.Show(msp.msgInfo, "请耐心等待完成");
            }
        }
        #endregion

        #region 天线方向设置
        private void btnAngleDirectionConfig_Click(object sender, EventArgs e)
        {
            if (cmbAngleDirection.SelectedIndex < 0)
            {
                MessageBox.Show("请选择天线方向！", " 读写器射频方向夹角");
                return;
            }


            CtrlUtil.SetDataFlow(ReaderDevice.DeviceLocation, cmbAngleDirection.SelectedIndex);
        }

        private void btnAngleDirectionQurey_Click(object sender, EventArgs e)
        {
            CtrlUtil.getCurDataFlow(ReaderDevice);
        }
        #endregion

        #region 射频速率设置
        private void btnSetRFLink_Click(object sender, EventArgs e)
        {
            if (cmbRFLinkProfile.SelectedIndex < 0)
            {
                MessageBox.Show("请选择天线速率！", "射频通信速率设置");
                return;
            }
            CtrlUtil.SetDefaultRFProfile(ReaderDevice, cmbRFLinkProfile.SelectedIndex);
        }

        private void btnGetRFLink_Click(object sender, EventArgs e)
        {
            CtrlUtil.fw_get_curr_rf(ReaderDevice);
        }
        #endregion

        #region Epc基带参数设置
        private void btnEpcParamConfig_Click(object sender, EventArgs e)
        {
            CtrlUtil.SetBaseBand(ReaderDevice, cbEpcParamSpeed.SelectedIndex);
            CtrlUtil.SetScanMode(ReaderDevice, cmbInventoryMode.SelectedIndex);
            CtrlUtil.SetSession(ReaderDevice, cbEpcParamSession.SelectedIndex);
            CtrlUtil.SetFlag(ReaderDevice, cbEpcParamFlag.SelectedIndex);
            CtrlUtil.SetQ(ReaderDevice, cbEpcParamQ.SelectedIndex);
            CtrlUtil.SetscanRepeats(ReaderDevice, (int)numRepeat.Value);
        }

        private void btnEpcParamQuery_Click(object sender, EventArgs e)
        {
            Mdparamset msp = Manager.getCmdParamSet(ReaderDevice);
            int ret = CtrlUtil.fw_profile_get_inv(Manager.HAdapter, ref msp);
            CtrlUtil.GetBaseBand(ReaderDevice);
            Thread.Sleep(1000);
            CtrlUtil.GetScanMode(ReaderDevice);
            Thread.Sleep(1000);
            CtrlUtil.GetSession(ReaderDevice);
            Thread.Sleep(1000);
            CtrlUtil.GetFlag(ReaderDevice);
            Thread.Sleep(1000);
            CtrlUtil.GetQ(ReaderDevice);
            Thread.Sleep(1000);
            CtrlUtil.getRepeats(ReaderDevice);
            Thread.Sleep(1000);
            if (ret != 0)
            {
                MessageBox.Show(msp.msgInfo, "米思米参数获取失败");
            }
        }
        #endregion
        #endregion

        #region 继电器设置
        private void btnActionDelayConfig_Click(object sender, EventArgs e)
        {
            CtrlUtil.SetOutputTime(CtrlDevice, (int)numActionDelay.Value, cmbActionMode.SelectedIndex + 1);
        }

        private void btnActionDelayQuery_Click(object sender, EventArgs e)
        {
            CtrlUtil.GetOutputTime(CtrlDevice);
        }
        #endregion

        #region 灯光模式
        private void btnLightModeConfig_Click(object sender, EventArgs e)
        {
            CtrlUtil.SetFlashMode(CtrlDevice, cmbStartLight.SelectedIndex, cmbFlashMode.SelectedIndex);
        }

        private void btnLightModeQuery_Click(object sender, EventArgs e)
        {
            CtrlUtil.GetFlashMode(CtrlDevice);
        }
        #endregion

        #region 级联模式
        private void btnCascadeQuery_Click(object sender, EventArgs e)
        {
            EventQueue.Instance.AsynEventInvoke(delegate ()
            {
                Thread.Sleep(10);
                if (Uhf2000Api.GetCascadeMode(CtrlDevice) != 0)
                {
                    CtrlUtil.CascadeSel = false;
                    DialogResult result = MessageBox.Show("级联模式设置失败！"
                        + "\n请检查读写器连接是否正常！", "查询级联模式",MessageBoxButtons.RetryCancel);
                    if (result == DialogResult.Retry)
                    {
                        btnCascadeQuery_Click(sender, e);
                    }
                }
                else
                {
                    SetCascadeMode(CtrlUtil.CascadeMode);
                }

            });
        }

        private void btnCascadeConfig_Click(object sender, EventArgs e)
        {
            EventQueue.Instance.AsynEventInvoke(delegate ()
            {
                Thread.Sleep(10);
                if (Uhf2000Api.SetCascadeMode(cmbCascadeMode.SelectedIndex) != 0)
                    MessageBox.Show("级联模式设置失败！", "设置级联模式");
                CtrlUtil.GetCascadeMode();
            });
        }

        public static void SetCascadeMode(int mode)
        {
            switch (mode)
            {
                case 0:
                    if (Manager.CurrentFormPortalConfig.cmbCascadeMode != null)
                    {
                        if (Manager.CurrentFormPortalConfig.cmbCascadeMode.Disposing == false && Manager.CurrentFormPortalConfig.cmbCascadeMode.IsDisposed == false)
                        {
                            Manager.CurrentFormPortalConfig.cmbCascadeMode.BeginInvoke((MethodInvoker)delegate ()
                            {
                                {
                                    if (Manager.CurrentFormPortalConfig.cmbCascadeMode != null && Manager.CurrentFormPortalConfig.cmbCascadeMode.Items.Count > 0)
                                        Manager.CurrentFormPortalConfig.cmbCascadeMode.SelectedIndex = mode;
                                }
                            });
                        }
                    }
                    break;
                case 1:
                    if (Manager.CurrentFormPortalConfig.cmbCascadeMode != null)
                    {
                        if (Manager.CurrentFormPortalConfig.cmbCascadeMode.Disposing == false && Manager.CurrentFormPortalConfig.cmbCascadeMode.IsDisposed == false)
                        {
                            Manager.CurrentFormPortalConfig.cmbCascadeMode.BeginInvoke((MethodInvoker)delegate ()
                            {
                                {
                                    if (Manager.CurrentFormPortalConfig.cmbCascadeMode != null && Manager.CurrentFormPortalConfig.cmbCascadeMode.Items.Count > 0)
                                        Manager.CurrentFormPortalConfig.cmbCascadeMode.SelectedIndex = mode;
                                }
                            });
                        }
                    }
                    break;
                case 2:
                    if (Manager.CurrentFormPortalConfig.cmbCascadeMode != null)
                    {
                        if (Manager.CurrentFormPortalConfig.cmbCascadeMode.Disposing == false && Manager.CurrentFormPortalConfig.cmbCascadeMode.IsDisposed == false)
                        {
                            Manager.CurrentFormPortalConfig.cmbCascadeMode.BeginInvoke((MethodInvoker)delegate ()
                            {
                                {
                                    if (Manager.CurrentFormPortalConfig.cmbCascadeMode != null && Manager.CurrentFormPortalConfig.cmbCascadeMode.Items.Count > 0)
                                        Manager.CurrentFormPortalConfig.cmbCascadeMode.SelectedIndex = mode;
                                }
                            });
                        }
                    }
                    break;
            }
        }
        #endregion

        #region 缓存模式
        private void btnBufModeConfig_Click(object sender, EventArgs e)
        {
            if (rbBufModeOpen.Checked)
            {
                if (comboBox1.SelectedItem.ToString() == "清空")
                {
                    CtrlUtil.SaveCacheTagReport(Manager.HControler, 1);
                    SetCacheHint("清空");
                    CtrlUtil.GetCacheCount(Manager.HControler);
                }
                else
                {
                    if (Manager.getCacheTagReportCount(Manager.HControler) > 0)
                    {
                        MessageBox.Show("请先清空数据！", "缓存模式设置");
                        return;
                    }
                }
                CtrlUtil.SetProtectMode(ReaderDevice, 1);
                DateTime now = DateTime.Now;
                CtrlUtil.SetLocalTime(ReaderDevice, now);

            }
            else if (rbBufModeClose.Checked)
            {
                CtrlUtil.SetProtectMode(ReaderDevice, 0);
            }
        }

        private void btnBufModeQuery_Click(object sender, EventArgs e)
        {
            CtrlUtil.GetProtectMode(ReaderDevice);
        }
        #endregion

        #region 蜂鸣器、声音
        private void btnVolumeQuery_Click(object sender, EventArgs e)
        {
            CtrlUtil.GetBeepVolume(CtrlDevice);
        }

        private void btnVolumeSet_Click(object sender, EventArgs e)
        {
            int volume;
            if (!int.TryParse(txtVolume.Text, out volume) || volume < 0 || volume > 10)
            {
                MessageBox.Show("请输入0-10之间的数字！！", "EPC Volume");
                return;
            }
            CtrlUtil.SetBeepVolume(CtrlDevice, volume);
        }

        #endregion

        #region  系统参数设置

        #region 设备编号
        private void btnDeviceidQuery_Click(object sender, EventArgs e)
        {
            CtrlUtil.GetDeviceID(ReaderDevice);
        }

        private void btnDeviceidSet_Click(object sender, EventArgs e)
        {
            CtrlUtil.SetDeviceID(ReaderDevice, txtDevicdID.Text);
        }
        #endregion

        #region 注册码
        private void btnSnQuery_Click(object sender, EventArgs e)
        {
        }

        private void btnSnConfig_Click(object sender, EventArgs e)
        {
        }
        #endregion
        #endregion

        #region 端口测试
        private void btnTestStart_Click(object sender, EventArgs e)
        {
        }
        #endregion

        private void cbAll1_CheckedChanged(object sender, EventArgs e)
        {
            cbPort11.Checked = cbAll1.Checked;
            cbPort12.Checked = cbAll1.Checked;
            cbPort13.Checked = cbAll1.Checked;
            cbPort14.Checked = cbAll1.Checked;
            cbPort15.Checked = cbAll1.Checked;
            cbPort16.Checked = cbAll1.Checked;
            cbPort17.Checked = cbAll1.Checked;
            cbPort18.Checked = cbAll1.Checked;
        }

        private void cbAll2_CheckedChanged(object sender, EventArgs e)
        {
            cbPort21.Checked = cbAll2.Checked;
            cbPort22.Checked = cbAll2.Checked;
            cbPort23.Checked = cbAll2.Checked;
            cbPort24.Checked = cbAll2.Checked;
            cbPort25.Checked = cbAll2.Checked;
            cbPort26.Checked = cbAll2.Checked;
            cbPort27.Checked = cbAll2.Checked;
            cbPort28.Checked = cbAll2.Checked;
        }

        #region 端口数目设置
        private void btnConfigPortNum_Click(object sender, EventArgs e)
        {
            CtrlUtil.SetPortNum(CtrlDevice, cmbPortNum.SelectedIndex * 4 + 4);
        }
        #endregion

        #region 窗口初始化
        private GroupBox groupParamConfig, groupIrIndLevel, groupHeadCount, groupBox2, groupBox9, groupBox1, groupBox12,
            groupBox4, groupBox5, groupBox6, groupBox7, groupHttp, groupMqtt, groupBox8, groupBox10, groupSystemMode,
            groupInventoryMode, groupRFLink, groupPortNum, groupBaseBand, groupBox20, groupBox18, groupBox19, groupBox15,
            groupBox17, groupSN, groupBox14, groupbChannel2, groupbChannel1;
        private TabControl tabCtrlParamConfig;
        private TabPage tabPIR, tabGPIO, tabPEAS, tabPServer, tabPReader, tabPBase, tabpPortTest;
        private Label label46, label47, label48, label49, label3, label2, label1, labelIrAlarmDir, label25,
            label26, label27, label28, label30, label5, label9, label10, label11, labelEASMatchList, label15, label14,
            lblLen, label24, label21, labelEASAlarmTime, label7, label6, label39, label36, label37, labelPwd,
            labelUserName, labelPort, label12, labelRFDirMode, labelDBMode, labelWorkMode, labelSysMode,
            labelScanModeRepeat, labelTarget, label16, label18, label17, label31, label59, label60, label53, labelRepeat,
            label54, label55, label56, label57, labelActionOutputMode, label44, label45, label40, labelLightStartMode,
            label42, labelCacheClean, labelCacheCount, label38, labelSN, labelDeviceID, labelFreq, labelReturnLoss2,
            label76, labelSWR2, label79, label81, label82, label84, label85, label87, label88, labelReturnLoss, label98,
            labelSWR, label95, label92, label77, label80, label89, label86, label83;
        private Button btnIrTriggerLevelQuery, btnIrTriggerLevelConfig, btnHeadCountConfig, btnHeadCountQuery,
            btnPeopleConfig, btnPeopleQuery, btnIODirectionQuery, btnIODirectionConfig, btnIrConfig, btnIrQuery,
            btnIREnableSet, btnIRENableQuery, btnGpoConfig, btnGpiQuery, btnEasModify, btnBin, btnEasConfig, btnEasQuery,
            btnHttpServiceConfig, btnHttpServiceQuery, btnMqttServiceSet, btnMqttServiceQuery, btnClientNodeConfig,
            btnClientNodeQuery, btnAngleDirectionConfig, btnAngleDirectionQurey, btnSystemModeQuery, btnSystemModeConfig,
            btnInventoryModeConfig, btnInventoryModeQuery, btnSetRFLink, btnGetRFLink, btnConfigPortNum,
            btnEpcParamConfig, btnEpcParamQuery, btnActionDelayConfig, btnActionDelayQuery, btnLightModeConfig,
            btnLightModeQuery, btnCascadeConfig, btnCascadeQuery, btnBufModeConfig, btnBufModeQuery, btnVolumeSet,
            btnVolumeQuery, btnSnConfig, btnSnQuery, btnDeviceidSet, btnDeviceidQuery, btnTestStart;
        private ComboBox cbIrTrigger4, cbIrTrigger3, cbIrTrigger2, cbIrTrigger1, cbHeadCountEnable, cbPeopleDisplay,
            cbDiretion4, cbDiretion3, cbDiretion2, cbDiretion1, cbIRAlarmDirect, cbIREnable,
            cbGPO8, cbGPO7, cbGPO6, cbGPO5, cbGPO4, cbGPO3, cbGPO2, cbGPO1,
            cbGPI8, cbGPI7, cbGPI6, cbGPI5, cbGPI4, cbGPI3, cbGPI2, cbGPI1, cbEasMode, cmbAngleDirection, cbUseDB,
            cbWorkMode, cbSystemMode, cbInventoryModeFlag, cbInventoryModeSession, cbReader, cbInventoryMode,
            cmbRFLinkProfile, cmbPortNum, cbReader2, cmbInventoryMode, cbEpcParamFlag, cbEpcParamQ, cbEpcParamSession,
            cbEpcParamSpeed, cmbActionMode, cmbFlashMode, cmbStartLight, cmbCascadeMode, comboBox1, cbCarrier;
        private CheckBox ckbPeopleDisplay, ckbPeopleOut, ckbPeopleIn, ckbPeopleInter,
            ckbDiretion4, ckbDiretion3, ckbDiretion2, ckbDiretion1,
            ckbGPO8, ckbGPO7, ckbGPO6, ckbGPO5, ckbGPO4, ckbGPO3, ckbGPO2, ckbGPO1, ckbEas,
            cbAll2, cbPort21, cbPort22, cbPort23, cbPort24, cbPort25, cbPort26, cbPort27, cbPort28,
            cbAll1, cbPort11, cbPort12, cbPort13, cbPort14, cbPort15, cbPort16, cbPort17, cbPort18;
        private NumericUpDown numPeopleOut, numPeopleIn, numPeopleInter, numIrTime, numEasTime, numMqttServicePort,
            numClientModePort, numInventoryModeRepeat, numRepeat, numActionDelay, numBuffModeCount;
        private CheckedListBox lstEas;
        private TextBox txtEasMask, txtEasData, txtHttpModeUrl, txtMqttServiceIP, txtMqttServicePwd, txtMqttServiceUser,
            txtClientModeIP, txtVolume, txtSN, txtDevicdID,
            txtForwardPort21, txtForwardPort22, txtForwardPort23, txtForwardPort24,
            txtForwardPort25, txtForwardPort26, txtForwardPort27, txtForwardPort28,
            txtRLoss21, txtRLoss22, txtRLoss23, txtRLoss24, txtRLoss25, txtRLoss26, txtRLoss27, txtRLoss28,
            txtForwardPort11, txtForwardPort12, txtForwardPort13, txtForwardPort14,
            txtForwardPort15, txtForwardPort16, txtForwardPort17, txtForwardPort18,
            txtRLoss11, txtRLoss12, txtRLoss13, txtRLoss14, txtRLoss15, txtRLoss16, txtRLoss17, txtRLoss18;
        private RadioButton rbHttpModeClose, rbHttpModeOpen, rbMqttModeClose, rbMqttModeOpen, rbClientModeClose,
            rbClientModeEnable, rbBufModeOpen, rbBufModeClose;

        #endregion


    }
}

/*
 * Wraps one parsed message record from IExcelData as a bindable row for a WPF list that can expand
 * rows, and raises PropertyChanged by hand so bound views refresh. The converting constructor
 * copies the record's fields, picks a background brush from SA, and splits a comma-separated
 * Comment into child rows, each linked back through Parent. Expansion is honoured only on rows
 * without a Parent. Changing it swaps the two icon visibilities and makes the view re-read
 * ChildsHeight, which grows by 21 per child. ToString gives a tab-separated line of the main
 * fields.
 */
using PrivaRel.GB2015pInterface;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Media;

namespace MsgAnalysis.Models
{   /// <summary>
    /// 信息头
    /// </summary>
    public class MsgInfo : INotifyPropertyChanged
    {
        /// <summary>
        /// 进出方向
        /// </summary>
        public enum InOrOut { RX, TX }

        /// <summary>
        /// InOrOut为RX时显示的颜色
        /// </summary>
        public static Brush Color1 = new SolidColorBrush(System.Windows.Media.Color.FromRgb(230, 230, 230));
        /// <summary>
        /// InOrOut为TX时显示的颜色
        /// </summary>
        public static Brush Color2 = new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 255, 255));

        /// <summary>
        /// Setters raise this with literal property names, so each string must match its property
        /// name exactly or the binding will not refresh.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Set only by the converting constructor; child rows made with the parameterless
        /// constructor leave it null.
        /// </summary>
        IExcelData asc;

        /// <summary>
        /// 背景颜色
        /// </summary>
        public Brush BgColor { get; set; }

        /// <summary>
        /// 更新背景色显示
        /// 用于高亮显示需要查看的报文
        /// </summary>
        public void ReflushBgColor()
        {
            // BgColor is an auto-property with no notification, so a caller assigns BgColor first
            // and then calls this to push the new brush to the view.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs("BgColor"));
        }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder stb = new StringBuilder();

            // DLC and DeltaTime are left out, every field including the last is followed by a tab,
            // and a null field appends nothing but its tab.
            stb.Append(Time).Append("\t")
                .Append(Kind).Append("\t")
                .Append(Name).Append("\t")
                .Append(Chn).Append("\t")
                .Append(ID).Append("\t")
                .Append(Type).Append("\t")
                .Append(PS).Append("\t");

            stb.Append(SA).Append("\t")
                .Append(Dir).Append("\t")
                .Append(Data).Append("\t")
                .Append(Comment).Append("\t");

            return stb.ToString();
        }

        /// <summary>
        /// 时间，
        /// 保留原文
        /// </summary>
        public string Time { get; set; }

        /// <summary>
        /// 时间
        /// 将结果转换为double类型
        /// </summary>
        public double DoubleTime
        {
            get
            {
                // Null or blank time yields 0 rather than an exception.
                if (string.IsNullOrWhiteSpace(Time))
                    return 0;
                double d = 0;
                // TryParse uses the current culture and leaves d at 0 on failure, so unparsable
                // text also reads as 0.
                double.TryParse(Time.Trim(), out d);
                return d;
            }
        }

        /// <summary>
        /// 保留4位小数
        /// </summary>
        public string TimeF4
        {
            get
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(Time))
                        return Time;
                    // Keeps four digits after the point: "12.3456789" has i = 2, so Substring(0,
                    // 7) gives "12.3456". "1.23" is too short, so Substring throws and the catch
                    // returns the text unchanged.
                    int i = Time.IndexOf('.');
                    if (i == -1)
                        return Time;
                    return Time.Substring(0, i + 5);
                }
                catch { return Time; }
            }
        }

        public double DeltaTime { get; set; }

        public string Kind { get; set; }
        public string Name { get; set; }
        public string Chn { get; set; }
        public string ID { get; set; }
        public string Dir { get; set; }
        public string DLC { get; set; }
        public string Type { get; set; }
        public string PS { get; set; }
        public string SA { get; set; }
        public string Data { get; set; }
        public string Comment { get; set; }

        /// <summary>
        /// 代表此行信息是否有可展开的子项
        /// </summary>
        public bool HasItems { get; set; }
        bool _IsExpanded;
        /// <summary>
        /// 是否遭展开
        /// </summary>
        public bool IsExpanded
        {
            get
            {
                return _IsExpanded;
            }
            set
            {
                // Rows with a Parent ignore the assignment and raise no event, so child rows
                // always stay collapsed.
                if (this.Parent != null)
                    return;
                _IsExpanded = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("IsExpanded"));
                if (value)
                {
                    // Expanded shows the collapse icon and hides the expand icon; the else branch
                    // reverses this.
                    VisbleZhanKai = Visibility.Collapsed;
                    VisbleZheDie = Visibility.Visible;
                    // ChildsHeight is computed from IsExpanded and has no setter, so it must be
                    // announced here whenever expansion changes.
                    if (PropertyChanged != null)
                        PropertyChanged(this, new PropertyChangedEventArgs("ChildsHeight"));
                }
                else
                {
                    VisbleZhanKai = Visibility.Visible;
                    VisbleZheDie = Visibility.Collapsed;
                    if (PropertyChanged != null)
                        PropertyChanged(this, new PropertyChangedEventArgs("ChildsHeight"));
                }
            }
        }

        System.Windows.Visibility _visbleZhanKai;
        /// <summary>
        /// 展开图标的可见性
        /// </summary>
        public System.Windows.Visibility VisbleZhanKai
        {
            get
            {
                return _visbleZhanKai;
            }

            set
            {
                _visbleZhanKai = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("VisbleZhanKai"));
            }
        }

        /// <summary>
        /// _visbleZhanKai has no initializer and starts as Visible, the default enum value, while
        /// this one starts Collapsed, matching a collapsed row.
        /// </summary>
        Visibility _visbleZheDie = Visibility.Collapsed;
        /// <summary>
        /// 折叠图标的可见性
        /// </summary>
        public System.Windows.Visibility VisbleZheDie
        {
            get
            {
                return _visbleZheDie;
            }
            set
            {
                _visbleZheDie = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("VisbleZheDie"));
            }
        }

        /// <summary>
        /// 子项字段的高度
        /// 用于限制子项对行高的影响
        /// </summary>
        public int ChildsHeight
        {
            get
            {
                // Collapsed rows, which includes every child row, report 0.
                if (IsExpanded)
                {
                    // One row of 21 is the minimum while expanded: 0 or 1 child gives 21, and 3
                    // children give 63.
                    if (Childs.Count <= 1)
                        return 21;
                    return Childs.Count * 21;
                }
                return 0;
            }
        }

        /// <summary>
        /// 父级
        /// </summary>
        public MsgInfo Parent { get; set; }
        /// <summary>
        /// 子级
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<MsgInfo> Childs { get; set; } = new System.Collections.ObjectModel.ObservableCollection<MsgInfo>();

        /// <summary>
        /// 是否需要隐藏，使用过滤器
        /// </summary>
        public bool IsHide { get; set; }

        /// <summary>
        /// 报文数据转换为List，用于过滤器
        /// </summary>
        public List<byte> lmData = new List<byte>();

        /// <summary>
        /// 转换构造
        /// </summary>
        /// <param name="asc"></param>
        public MsgInfo(IExcelData asc)
        {
            // The record is read field by field, so asc must not be null.
            this.asc = asc;
            this.Chn = asc.Chn;
            this.Kind = asc.Kind;
            this.Name = asc.Name;
            this.Dir = asc.Dir;
            this.DLC = asc.DLC;
            this.ID = asc.ID;
            this.PS = asc.PS;
            this.SA = asc.SA;
            this.Time = asc.Time;
            this.Type = asc.Type;
            this.Data = asc.Data;
            this.Comment = asc.Comment;

            // Rows whose SA is exactly "F4" get Color1; every other value, including null, gets
            // Color2.
            BgColor = SA == "F4" ? Color1 : Color2;

            // With no comment there are no children, and the method returns before the collapsed
            // state is set below.
            if (string.IsNullOrEmpty(asc.Comment))
            {
                HasItems = false;
                return;
            }
            // HasItems becomes true even if every piece later turns out blank and no child is
            // added.
            HasItems = true;
            // String.Split always returns at least one element, so pieces.Count is never below 1.
            List<string> pieces = asc.Comment.Split(',').ToList();
            if (pieces.Count < 1)
            {
                MsgInfo info = new MsgInfo();
                info.Name = asc.Comment;
                info.Parent = this;
                Childs.Add(info);
                VisbleZhanKai = System.Windows.Visibility.Visible;
                info.VisbleZheDie = System.Windows.Visibility.Collapsed;
                info.VisbleZhanKai = System.Windows.Visibility.Collapsed;
                IsExpanded = false;
            }
            // For "A:1,B,,C:2:3", the pieces give children named A with Type 1, then B, then
            // "C:2:3" whole because it splits into three parts. The empty piece is skipped.
            foreach (string t in pieces)
            {
                if (!string.IsNullOrWhiteSpace(t))
                {
                    MsgInfo info = new MsgInfo();
                    var args = t.Split(':').ToList();
                    if (args.Count == 2)
                    {
                        info.Name = args[0];
                        info.Type = args[1];
                    }
                    else
                        info.Name = t;
                    // Setting Parent before anything else touches the child means its IsExpanded
                    // setter will refuse changes.
                    info.Parent = this;
                    this.Childs.Add(info);

                    // Child rows hide both icons, so they never offer expand or collapse.
                    info.VisbleZheDie = System.Windows.Visibility.Collapsed;
                    info.VisbleZhanKai = System.Windows.Visibility.Collapsed;
                }
            }
            // Runs after all children are added, so the row starts collapsed with only the expand
            // icon showing. Setting IsExpanded also raises its IsExpanded and ChildsHeight
            // notifications.
            VisbleZhanKai = System.Windows.Visibility.Visible;
            IsExpanded = false;
        }

        /// <summary>
        /// Used for child rows: Childs starts empty, and Parent stays null until the caller sets
        /// it.
        /// </summary>
        public MsgInfo() { }
    }
}

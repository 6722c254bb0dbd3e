/*
 * Plain stand-in for the axis-parameter component (AxisParaClass), a COM server of the host
 * program that these machines lack. The axis and channel names it is registered with give its
 * axes and channels (numbered from 0); it keeps the description file per table type and the
 * selection, and keeps what the saving, downloading and view calls are given. It drives no axis.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CalleTec;

namespace Stubs
{
    public class AxisParaStandIn : IAxisPara
    {
        readonly string[] axes;
        readonly string[] channels;
        readonly Dictionary<tvTypes, string> descriptionFiles = new Dictionary<tvTypes, string>();
        readonly Dictionary<tvTypes, ISGParaDescTable> visibleColumns = new Dictionary<tvTypes, ISGParaDescTable>();

        public AxisParaStandIn(string[] axes, string[] channels)
        {
            this.axes = axes;
            this.channels = channels;
        }

        /// <summary>Registers the stand-in for AxisParaClass's CLSID with these axes and channels.</summary>
        public static void Register(string[] axes, string[] channels) =>
            ComHost.Register(typeof(AxisParaClass).GUID, () => new AxisParaStandIn(axes, channels));

        public (short Channel, short Axis)? Selection { get; private set; }
        public short LanguageId { get; private set; }
        public short UserLevel { get; private set; }
        public bool ListLoaded { get; private set; }
        public bool? RestartRequested { get; private set; }
        public int Downloads { get; private set; }
        public bool Expanded { get; private set; }
        public bool OnlyUsedParameters { get; private set; }
        public (IntPtr SystemManager, IntPtr TreeItem, IntPtr Extension) SystemManager { get; private set; }

        public string DescriptionFile(tvTypes tableType) => descriptionFiles.TryGetValue(tableType, out string file) ? file : null;
        public ISGParaDescTable? VisibleColumns(tvTypes tableType) => visibleColumns.TryGetValue(tableType, out var table) ? table : (ISGParaDescTable?)null;

        public void XMLDescFile(tvTypes tableType, string fileName) => descriptionFiles[tableType] = fileName;

        public void ClearAllData()
        {
            descriptionFiles.Clear();
            visibleColumns.Clear();
            Selection = null;
            ListLoaded = false;
        }

        public void SetLanguageId(short LanguageId) => this.LanguageId = LanguageId;
        public void SetUserLevel(short UserLevel) => this.UserLevel = UserLevel;

        bool DescriptionFilesExist() => descriptionFiles.Count > 0 && descriptionFiles.Values.All(File.Exists);

        public bool LoadParaList() => ListLoaded = DescriptionFilesExist();
        public int LoadXMLParaDesc() => DescriptionFilesExist() ? 1 : 0;
        public int MaxAxes() => axes.Length;
        public int MaxChannels() => channels.Length;

        /// <summary>Keeps the selection and gives 0, or gives -1 for a channel or axis that does not exist.</summary>
        public int SetSelectedList(short Channel, short Axis)
        {
            if (Channel < 0 || Channel >= channels.Length || Axis < 0 || Axis >= axes.Length)
                return -1;
            Selection = (Channel, Axis);
            return 0;
        }

        /// <summary>Saving and downloading need a loaded parameter list.</summary>
        public bool SaveSMFile(bool RestartTC)
        {
            RestartRequested = RestartTC;
            return ListLoaded;
        }

        public bool DownloadParamList()
        {
            Downloads++;
            return ListLoaded;
        }

        public string GetAxisName(short Axis) => axes[Axis];
        public string GetChannelName(short Channel) => channels[Channel];
        public void ExpandCollapseList(bool Expand) => Expanded = Expand;
        public void ViewOnlyUsedParameters(bool View) => OnlyUsedParameters = View;
        public void SetVisibleCols(tvTypes TableViewType, ref ISGParaDescTable pParaDescTable) => visibleColumns[TableViewType] = pParaDescTable;

        // There is no window to build or fill.
        public void InitParaGrid() { }
        public void UpdateParaList() { }

        public int SetSystemManagerInterface(IntPtr spSysMan, IntPtr spTreeItem, IntPtr spExtension)
        {
            SystemManager = (spSysMan, spTreeItem, spExtension);
            return 0;
        }
    }
}

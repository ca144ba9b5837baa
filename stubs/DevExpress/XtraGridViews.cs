// Stand-in for DevExpress WinForms XtraGrid card and layout views (shown by their GridControl as rows, like a GridView).
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Card
{
    /// <summary>
    /// CustomCardCaptionImage and CustomDrawCardCaption are declared but never raised in this stub,
    /// while DevExpress raises them for each card it draws.
    /// </summary>
    public class CardView : ColumnView
    {
        public string CardCaptionFormat { get; set; } = "";
        public int CardWidth { get; set; } = 200;
        public int FocusedCardTopFieldIndex { get; set; }
        public DevExpress.XtraGrid.Views.Base.ScrollVisibility VertScrollVisibility { get; set; }
        public CardOptionsView OptionsView { get; } = new CardOptionsView();
        public event CardCaptionImageEventHandler CustomCardCaptionImage;
        public event CardCaptionCustomDrawEventHandler CustomDrawCardCaption;
    }
    public class CardOptionsView
    {
        public bool ShowQuickCustomizeButton { get; set; } = true;
        public GridAnimationType AnimationType { get; set; }
    }

    public class CardCaptionImageEventArgs : EventArgs
    {
        public CardCaptionImageEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public int ImageIndex { get; set; } = -1;
    }
    public delegate void CardCaptionImageEventHandler(object sender, CardCaptionImageEventArgs e);

    public class CardCaptionCustomDrawEventArgs : EventArgs { }
    public delegate void CardCaptionCustomDrawEventHandler(object sender, CardCaptionCustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Layout
{
    public enum LayoutViewMode { SingleRecord, Row, Column, MultiRow, MultiColumn, Carousel }
    public enum LayoutCardArrangeRule { ShowWholeCards, AllowPartialCards }

    /// <summary>
    /// This stub's LayoutView never raises CustomCardCaptionImage, and its TemplateCard,
    /// HiddenItems and option objects only keep what is set. In DevExpress these settings shape the
    /// cards the view draws.
    /// </summary>
    public class LayoutView : ColumnView
    {
        public LayoutView() { }
        internal override GridColumn CreateColumn() => new LayoutViewColumn();
        public string CardCaptionFormat { get; set; } = "";
        public Size CardMinSize { get; set; }
        public int CardHorzInterval { get; set; }
        public LayoutViewCard TemplateCard { get; set; }
        public DevExpress.XtraLayout.HiddenItemsCollection HiddenItems { get; } = new DevExpress.XtraLayout.HiddenItemsCollection();
        public LayoutViewOptionsView OptionsView { get; } = new LayoutViewOptionsView();
        public LayoutViewOptionsCarouselMode OptionsCarouselMode { get; } = new LayoutViewOptionsCarouselMode();
        public LayoutViewOptionsSingleRecordMode OptionsSingleRecordMode { get; } = new LayoutViewOptionsSingleRecordMode();
        public LayoutViewOptionsItemText OptionsItemText { get; } = new LayoutViewOptionsItemText();
        public LayoutViewOptionsCustomization OptionsCustomization { get; } = new LayoutViewOptionsCustomization();
        public event Events.LayoutViewCardCaptionImageEventHandler CustomCardCaptionImage;
    }
    public class LayoutViewOptionsView
    {
        public LayoutViewMode ViewMode { get; set; }
        public LayoutCardArrangeRule CardArrangeRule { get; set; }
        public bool ShowHeaderPanel { get; set; } = true;
        public DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public GridAnimationType AnimationType { get; set; }
    }
    public class LayoutViewOptionsCarouselMode
    {
        public float BottomCardScale { get; set; } = 0.5f;
    }
    public class LayoutViewOptionsSingleRecordMode
    {
        public bool StretchCardToViewWidth { get; set; }
        public bool StretchCardToViewHeight { get; set; }
    }
    public class LayoutViewOptionsItemText { public int TextToControlDistance { get; set; } = 5; public bool AlignMode { get; set; } }
    public class LayoutViewOptionsCustomization { public bool AllowSort { get; set; } = true; public bool AllowFilter { get; set; } = true; public bool ShowGroupCardCaptions { get; set; } = true; public bool ShowGroupCards { get; set; } = true; }

    public class LayoutViewField : DevExpress.XtraLayout.LayoutControlItem
    {
        public int EditorPreferredWidth { get; set; }
    }

    public class LayoutViewCard : DevExpress.XtraLayout.LayoutControlGroup
    {
        public LayoutViewCard() { }
        public DevExpress.Utils.GroupElementLocation ExpandButtonLocation { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Layout.Events
{
    public class LayoutViewCardCaptionImageEventArgs : EventArgs
    {
        public LayoutViewCardCaptionImageEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public int ImageIndex { get; set; } = -1;
    }
    public delegate void LayoutViewCardCaptionImageEventHandler(object sender, LayoutViewCardCaptionImageEventArgs e);
}

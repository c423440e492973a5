using System.Collections;
using System.Collections.Specialized;
using System.Windows.Input;
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework.Control;
using Microsoft.Maui.Controls.Internals;

namespace LanvoBex.Mobile.Shared.Views.Photo;

public partial class PhotoGridView
{
    #region Variables

    /// <summary>
    ///     기본 사진 추가 버튼 뷰 위치
    /// </summary>
    private const int PickButtonPosition = 0;

    private bool _isDeleteButtonVisible;

    #endregion

    #region Constructor

    /// <summary>
    ///     생성자
    /// </summary>
    public PhotoGridView()
    {
        this.InitializeComponent();

        // The pick button is added before any photo, which sets up the rule that Items[0] is the
        // button and photos start at index 1.
        this.Items.Add(new PhotoButton());
    }

    #endregion

    #region Properties

    /// <summary>
    ///     사진첨부 아이템 목록
    /// </summary>
    public ObservableRangeCollection<IPhotoExtension> Items { get; } = [];

    /// <summary>
    ///     최대 첨부 갯수
    /// </summary>
    public int MaxPhotoCount
    {
        get => (int)this.GetValue(MaxPhotoCountProperty);
        set => this.SetValue(MaxPhotoCountProperty, value);
    }

    /// <summary>
    ///     사진첨부 명령
    /// </summary>
    public ICommand AddPhotoCommand
    {
        get => (ICommand)this.GetValue(AddPhotoCommandProperty);
        set => this.SetValue(AddPhotoCommandProperty, value);
    }

    /// <summary>
    ///     컬렉션의 첨부된 사진 갯수
    /// </summary>
    public int PhotoCount => this.Photos?.Cast<object>().Count() ?? 0;

    /// <summary>
    ///     컬렉션에서 사진삭제 버튼 Visible
    /// </summary>
    public bool IsDeleteButtonVisible
    {
        get => this._isDeleteButtonVisible;
        set
        {
            this._isDeleteButtonVisible = value;
            // The property change is raised on every set, even when the value is unchanged, which
            // refreshes the IsDeletePhotoVisible binding in each photo cell.
            this.OnPropertyChanged();
        }
    }

    /// <summary>
    ///     사진 데이터에 IPhoto 의 구현추상 클래스를 상속 받은 인스턴스의 field 와 전달되는 데이터 fields 가 매핑이 필요. 또한, 해당 컬렉션에 사진버튼과 사진
    ///     인스턴스가 추가로 된 컬랙션을 재정의 해야함
    /// </summary>
    public IEnumerable Photos
    {
        get => (IEnumerable)this.GetValue(PhotosProperty);
        set => this.SetValue(PhotosProperty, value);
    }
    #endregion

    #region Method

    /// <summary>
    ///     사진 컬렉션이 재호출 되었을 시, 해당 코드 수행
    /// </summary>
    /// <param name="old"></param>
    /// <param name="neo"></param>
    public void OnPhotosChanged(IEnumerable old, IEnumerable neo)
    {
        // The items are rebuilt from the new collection before the handlers are swapped. The old
        // handler is detached so changes in the old collection no longer alter Items.
        this.UpdatePhotoItems();

        //  컬랙션 존재시 변경 이벤트 핸들러 삭제
        if (old is INotifyCollectionChanged oldChanged)
            oldChanged.CollectionChanged -= this.OnPhotoItemsChanged;

        //  컬랙션 존재시 변경 이벤트 핸들러 추가
        if (neo is INotifyCollectionChanged newChanged)
            newChanged.CollectionChanged += this.OnPhotoItemsChanged;
    }

    /// <summary>
    ///     사진 변경되었을 시 재정의 후 테이블 숫자 증가 발생 이벤트 연결
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    private void OnPhotoItemsChanged(object? sender, NotifyCollectionChangedEventArgs args)
    {
        switch (args.Action)
        {
            case NotifyCollectionChangedAction.Add:
                {
                    if (args.NewItems != null)
                    {
                        List<Photo> photos = args.NewItems.Cast<object>().Select(item => new Photo(item)).ToList();
                        // Items holds the pick button at index 0, so source index i sits at Items
                        // index i + 1. Adding 2 photos at source index 3 inserts them at Items
                        // index 4.
                        int position = args.NewStartingIndex + 1;
                        this.Items.InsertRange(position, photos, NotifyCollectionChangedAction.Add);
                    }
                    break;
                }
            case NotifyCollectionChangedAction.Remove:
                {
                    if (args.OldItems != null)
                    {
                        // Uses the same one-slot offset as Add. Removing 2 photos from source
                        // index 0 takes Items 1 and 2 and leaves the pick button in place.
                        int position = args.OldStartingIndex + 1;
                        List<IPhotoExtension> photos = this.Items.Skip(position).Take(args.OldItems.Count).ToList();
                        this.Items.RemoveRange(photos, NotifyCollectionChangedAction.Reset);
                    }
                    break;
                }
            case NotifyCollectionChangedAction.Replace:
                {
                    if (args.OldItems != null)
                    {
                        // Replace is handled as a remove of the old range followed by an insert of
                        // the new range, both shifted by one for the pick button.
                        int position = args.OldStartingIndex + 1;
                        List<IPhotoExtension> photos =
                            this.Items.Skip(position).Take(args.OldItems.Count).ToList();
                        this.Items.RemoveRange(photos, NotifyCollectionChangedAction.Reset);
                    }
                    if (args.NewItems != null)
                    {
                        List<Photo> photos = args.NewItems.Cast<object>().Select(item => new Photo(item)).ToList();
                        int position = args.NewStartingIndex + 1;
                        this.Items.InsertRange(position, photos, NotifyCollectionChangedAction.Add);
                    }
                    break;
                }
            case NotifyCollectionChangedAction.Reset:
                {
                    // Reset carries no item lists, so the whole photo range is rebuilt from
                    // Photos.
                    this.UpdatePhotoItems();
                    break;
                }
        }

        // PhotoCount is recomputed from Photos on every change so the PickPhotoButton bindings see
        // the new count.
        this.UpdatePhotoCount();
    }

    /// <summary>
    ///     사진 컬렉션 갱신
    /// </summary>
    private void UpdatePhotoItems()
    {
        // Clears everything after the pick button, so the button always stays at index 0 when the
        // list is rebuilt.
        this.Items.RemoveRange(this.Items.Skip(PickButtonPosition + 1), NotifyCollectionChangedAction.Reset);
        if (this.Photos != null)
            this.Items.AddRange(this.Photos?.Cast<object>().Select(photo => new Photo(photo)),
                NotifyCollectionChangedAction.Add);
        this.UpdatePhotoCount();
    }

    /// <summary>
    ///     사진 첨부수 갱신
    /// </summary>
    private void UpdatePhotoCount()
    {
        this.OnPropertyChanged(nameof(this.PhotoCount));
    }

    /// <summary>
    ///     사진 항목 변경 발생시 발생
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void PhotoCollectionView_OnMoving(object sender, PhotoMovingArg e)
    {
        // Position 0 is the pick button. Moves from or onto it are ignored, which keeps the button
        // first. The positions reported in PhotoMoved are Items indices, one higher than the
        // matching index in Photos.
        if (e.FromPosition > 0 && e.ToPosition > 0)
        {
            e.IsExchangeEnabled = true;
            this.Items.Move(e.FromPosition, e.ToPosition);
            this.PhotoMoved?.Invoke(this, new MovedArg(e.FromPosition, e.ToPosition));
        }
    }

    /// <summary>
    ///     사진 삭제 편집 화면 오픈, 버튼 Visible 변경
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void PhotoCollectionView_OnLongPressed(object sender, PhotoLongPressArg e)
    {
        // A long press on the pick button at position 0 neither starts a move nor shows the delete
        // buttons.
        if (e.Position > 0)
        {
            e.IsBeginMove = true;
            this.IsDeleteButtonVisible = true;
        }
    }

    /// <summary>
    ///     최대 사진 첨부수 이벤트 발생 처리 함수
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnAddPhotoClicked(object? sender, EventArgs e)
    {
        //  사진 첨부 항목이 최대 첨부 수보다 높을시 이벤트 호출 진행
        if (this.PhotoCount >= this.MaxPhotoCount)
        {
            // The check uses >=, so reaching the limit already blocks adding. MaxPhotoCount has no
            // explicit default, so with the int default of 0 every click lands here until the
            // property is set.
            this.PhotoClickedOverMax?.Invoke(this, EventArgs.Empty);
            return;
        }

        // The event is raised before the command runs. Both are skipped when the limit is reached.
        this.AddPhotoClicked?.Invoke(this, EventArgs.Empty);
        this.AddPhotoCommand?.Execute(null);
    }

    /// <summary>
    ///     삭제 버튼 클릭시 삭제이벤트 진행
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void DeletePhotoClicked(object sender, EventArg<object?> e)
    {
        // The host receives the RealPhoto of the Photo wrapper rather than the wrapper itself.
        // Data that isn't a Photo raises nothing.
        if (e.Data is Photo photo)
            this.DeleteClicked?.Invoke(this, new EventArg<object?>(photo.RealPhoto));
    }

    #endregion

    #region Static Fields
    /// <summary>
    ///     포토 원본 객체
    /// </summary>
    public static readonly BindableProperty PhotosProperty =
        BindableProperty.Create(nameof(Photos), typeof(IEnumerable<IPhoto>), typeof(PhotoGridView), null,
            BindingMode.OneWay,
            propertyChanged: (bindable, value, newValue) =>
                ((PhotoGridView)bindable).OnPhotosChanged((IEnumerable)value, (IEnumerable)newValue));

    /// <summary>
    ///     최대 첨부수 바인딩 속성
    /// </summary>
    public static readonly BindableProperty MaxPhotoCountProperty =
        BindableProperty.Create(nameof(MaxPhotoCount), typeof(int), typeof(PhotoGridView));

    /// <summary>
    ///     사진첨부 명령
    /// </summary>
    public static readonly BindableProperty AddPhotoCommandProperty =
        BindableProperty.Create(nameof(AddPhotoCommand), typeof(ICommand), typeof(PhotoGridView));

    #endregion

    #region Events

    /// <summary>
    ///     변경 이벤트 핸들러
    /// </summary>
    public event EventHandler<EventArg<object?>>? DeleteClicked;

    /// <summary>
    ///     변경 사항 전송
    /// </summary>
    public event EventHandler<MovedArg>? PhotoMoved;

    /// <summary>
    ///     사진 첨부 버튼 클릭시 발생 이벤트 핸들러
    /// </summary>
    public event EventHandler<EventArgs>? AddPhotoClicked;

    /// <summary>
    ///     최대 첨부수 넘길 시 발생 이벤트 핸들러
    /// </summary>
    public event EventHandler<EventArgs>? PhotoClickedOverMax;

    #endregion

    /// <summary>
    /// 손자 이벤트 전달 인수
    /// </summary>
    public class MovedArg(int from, int to) : EventArgs
    {
        public int FromPosition { get; } = from;
        public int ToPosition { get; } = to;
    }
}

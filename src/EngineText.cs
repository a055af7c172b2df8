/*
 * Looks up a user-facing message in one of nine languages, then optionally fills its placeholders.
 * Callers pass the Czech message text as the key. Get reads Lang.Code on every call and finds that
 * code's position in LanguageCodes. It uses that position to pick one entry from the key's array
 * in Messages. Format runs Get first and then String.Format, so a translated template keeps the
 * same {0}/{1} placeholders as its key. Both tables are static readonly and are built once when
 * the type is first used, so a language change made through Lang.Code applies to the next lookup
 * with no reset needed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// Static and internal, so the whole assembly shares a single copy of both tables. The class holds
/// no per-instance state, and the only changing input is Lang.Code, read at each call.
/// </summary>
internal static class EngineText
{
    /// <summary>
    /// Returns the translation of key for the current language, or the key unchanged when the
    /// language is not in LanguageCodes. The key must match a Messages entry exactly, character for
    /// character, including diacritics, braces and the "…" ellipsis character. For any code that
    /// appears in LanguageCodes, a key missing from Messages throws KeyNotFoundException instead of
    /// falling back.
    /// </summary>
    internal static string Get(string key)
    {
        // Array.IndexOf compares with ordinary, case-sensitive string equality, so "EN" or "en-US"
        // gives -1 here, and so does a null code. For example, "ja" is at position 7, so Japanese
        // text comes from element 7 of each message array.
        int index = Array.IndexOf(LanguageCodes, Lang.Code);
        // The position in LanguageCodes is used directly as the array index, so every message
        // array must list its translations in the same order as LanguageCodes. An array shorter
        // than the index found would throw IndexOutOfRangeException.
        if (index >= 0) return Messages[key][index];
        // If the current code is unknown, the Czech key text itself is shown. This keeps the
        // interface readable and means no lookup in Messages happens at all, so an unknown key
        // cannot throw on this path.
        return key;
    }

    /// <summary>
    /// Translates key and then substitutes values into the translated template. Placeholder numbers
    /// must exist in every translation of the key. A template with more placeholders than values
    /// supplied throws FormatException, while extra values are silently ignored.
    /// </summary>
    internal static string Format(string key, params object[] values)
    {
        // Numbers and dates inside values are formatted by CultureInfo.CurrentCulture, which is
        // separate from Lang.Code. So the wording follows Lang.Code, but digit grouping or decimal
        // marks follow the thread culture. Worked example: with Lang.Code "de" (position 5),
        // Format("{0} (kód {1})", "tool", 1) picks "{0} (Code {1})" and yields "tool (Code 1)".
        // Because Get runs first, a translation with braces that are not escaped as {{ }} throws
        // at this point, even if its key formats cleanly.
        return String.Format(CultureInfo.CurrentCulture, Get(key), values);
    }

    /// <summary>
    /// The order of this array defines the column order of every array in Messages. Adding a
    /// language means appending its code here and appending one translation, at the same position,
    /// to every message array. Inserting a code in the middle shifts the meaning of each later
    /// index.
    /// </summary>
    static readonly string[] LanguageCodes = new string[] {"en","zh","es","id","vi","de","fr","ja","ko"};
    /// <summary>
    /// Keys use the Dictionary's default comparer, so lookup is ordinal and case-sensitive, and
    /// keys that look alike but differ by one character are separate entries. A duplicate key in
    /// this initializer throws ArgumentException while the type initializes. That failure would
    /// surface as TypeInitializationException on the first call to Get or Format, and every later
    /// call would fail the same way. Keys and their translations use the same {0}/{1} placeholder
    /// numbers, and Format depends on that.
    /// </summary>
    static readonly Dictionary<string, string[]> Messages = new Dictionary<string, string[]>()
    {
        { "Vytvářím hlavní okno.", new string[] {"Creating the main window.","正在创建主窗口。","Creando la ventana principal.","Membuat jendela utama.","Đang tạo cửa sổ chính.","Hauptfenster wird erstellt.","Création de la fenêtre principale.","メインウィンドウを作成しています。","메인 창을 만드는 중입니다."} },
        { "Hlavní okno bylo zobrazeno.", new string[] {"The main window was shown.","主窗口已显示。","Se ha mostrado la ventana principal.","Jendela utama ditampilkan.","Đã hiển thị cửa sổ chính.","Hauptfenster wurde angezeigt.","La fenêtre principale est affichée.","メインウィンドウを表示しました。","메인 창을 표시했습니다."} },
        { "Spouštím Media Studio {0}", new string[] {"Starting Media Studio {0}","正在启动 Media Studio {0}","Iniciando Media Studio {0}","Memulai Media Studio {0}","Đang khởi động Media Studio {0}","Media Studio {0} wird gestartet","Démarrage de Media Studio {0}","Media Studio {0} を起動しています","Media Studio {0} 시작 중"} },
        { "Media Studio se zastavilo při chybě.", new string[] {"Media Studio stopped because of an error.","Media Studio 因出错而停止。","Media Studio se ha detenido por un error.","Media Studio berhenti karena terjadi kesalahan.","Media Studio đã dừng do gặp lỗi.","Media Studio wurde wegen eines Fehlers beendet.","Media Studio s’est arrêté à cause d’une erreur.","エラーのため Media Studio が停止しました。","오류로 인해 Media Studio가 중지되었습니다."} },
        { "Protokol: {0}", new string[] {"Log: {0}","日志：{0}","Registro: {0}","Log: {0}","Nhật ký: {0}","Protokoll: {0}","Journal : {0}","ログ：{0}","로그: {0}"} },
        { "Chybí {0}. Spusť přípravu nástrojů a zkus to znovu.", new string[] {"{0} is missing. Run tool setup and try again.","缺少 {0}。请先安装工具，然后重试。","Falta {0}. Prepara las herramientas y vuelve a intentarlo.","{0} tidak ditemukan. Siapkan alat, lalu coba lagi.","Thiếu {0}. Hãy cài đặt công cụ rồi thử lại.","{0} fehlt. Richte die Werkzeuge ein und versuche es erneut.","{0} est introuvable. Installe les outils, puis réessaie.","{0} が見つかりません。「ツールをセットアップ」を実行してから、もう一度お試しください。","{0} 파일이 없습니다. ‘도구 설치’를 실행한 후 다시 시도하세요."} },
        { "Akce byla zrušena.", new string[] {"Operation canceled.","操作已取消。","Operación cancelada.","Operasi dibatalkan.","Đã hủy thao tác.","Vorgang abgebrochen.","Opération annulée.","操作をキャンセルしました。","작업을 취소했습니다."} },
        { "{0} (kód {1})", new string[] {"{0} (code {1})","{0}（代码 {1}）","{0} (código {1})","{0} (kode {1})","{0} (mã {1})","{0} (Code {1})","{0} (code {1})","{0}（コード：{1}）","{0} (코드 {1})"} },
        { "{0} skončil s chybou.", new string[] {"{0} reported an error.","{0} 出错了。","{0} devolvió un error.","Terjadi kesalahan pada {0}.","{0} báo lỗi.","{0} hat einen Fehler gemeldet.","{0} a rencontré une erreur.","{0} がエラーで終了しました。","{0} 실행 중 오류가 발생했습니다."} },
        { "Jiná úloha ještě běží.", new string[] {"Another task is still running.","另一项任务仍在进行。","Hay otra tarea en curso.","Tugas lain masih berjalan.","Một tác vụ khác đang chạy.","Eine andere Aufgabe läuft noch.","Une autre tâche est en cours.","別の処理が実行中です。","다른 작업이 아직 진행 중입니다."} },
        { "Vlož odkaz na video z YouTube, TikToku, Instagramu, X nebo Bilibili.", new string[] {"Paste a video link from YouTube, TikTok, Instagram, X or Bilibili.","请粘贴 YouTube、TikTok、Instagram、X 或 Bilibili 的视频链接。","Pega un enlace de vídeo de YouTube, TikTok, Instagram, X o Bilibili.","Tempel tautan video dari YouTube, TikTok, Instagram, X, atau Bilibili.","Dán liên kết video từ YouTube, TikTok, Instagram, X hoặc Bilibili.","Füge einen Videolink von YouTube, TikTok, Instagram, X oder Bilibili ein.","Colle un lien vidéo de YouTube, TikTok, Instagram, X ou Bilibili.","YouTube、TikTok、Instagram、X、Bilibiliのいずれかの動画リンクを貼り付けてください。","YouTube, TikTok, Instagram, X 또는 Bilibili 동영상 링크를 붙여넣으세요."} },
        { "Vlož adresu videa nebo vyber místní MP4.", new string[] {"Paste a video URL or select a local MP4 file.","请粘贴视频网址或选择本地 MP4 文件。","Pega la dirección del vídeo o selecciona un archivo MP4 local.","Tempel URL video atau pilih berkas MP4 lokal.","Dán địa chỉ video hoặc chọn tệp MP4 trên máy.","Füge die Videoadresse ein oder wähle eine lokale MP4-Datei.","Colle l’adresse de la vidéo ou choisis un fichier MP4 local.","動画のURLを貼り付けるか、パソコンにあるMP4ファイルを選択してください。","동영상 주소를 붙여넣거나 컴퓨터에서 MP4 파일을 선택하세요."} },
        { "Vyber složku pro uložení.", new string[] {"Select a destination folder.","请选择保存文件夹。","Elige una carpeta de destino.","Pilih folder tujuan.","Chọn thư mục lưu.","Wähle einen Zielordner.","Choisis un dossier de destination.","保存先フォルダーを選択してください。","파일을 저장할 폴더를 선택하세요."} },
        { "Vybraný soubor cookies.txt se nepodařilo najít.", new string[] {"The selected cookies.txt file could not be found.","找不到所选的 cookies.txt 文件。","No se ha encontrado el archivo cookies.txt seleccionado.","Berkas cookies.txt yang dipilih tidak ditemukan.","Không tìm thấy tệp cookies.txt đã chọn.","Die gewählte cookies.txt-Datei wurde nicht gefunden.","Le fichier cookies.txt sélectionné est introuvable.","選択した cookies.txt が見つかりませんでした。","선택한 cookies.txt 파일을 찾을 수 없습니다."} },
        { "Připravuji MP4 pro web…", new string[] {"Preparing MP4 for the web…","正在为网页播放准备 MP4…","Preparando el MP4 para la web…","Menyiapkan MP4 untuk web…","Đang chuẩn bị MP4 để phát trên web…","MP4 wird fürs Web vorbereitet…","Préparation du MP4 pour le web…","Web用MP4を作成中…","웹용 MP4 만드는 중…"} },
        { "Výstupní video je prázdné.", new string[] {"The output video is empty.","输出的视频文件为空。","El vídeo de salida está vacío.","Berkas video hasilnya kosong.","Tệp video đầu ra trống.","Die ausgegebene Videodatei ist leer.","Le fichier vidéo produit est vide.","出力された動画ファイルが空です。","저장된 동영상 파일이 비어 있습니다."} },
        { "Uloženo: {0}", new string[] {"Saved to: {0}","已保存至：{0}","Guardado en: {0}","Disimpan di: {0}","Đã lưu tại: {0}","Gespeichert unter: {0}","Enregistré dans : {0}","保存先：{0}","저장 위치: {0}"} },
        { "Některé dočasné soubory se nepodařilo uklidit.", new string[] {"Some temporary files could not be removed.","部分临时文件无法删除。","No se han podido eliminar algunos archivos temporales.","Beberapa berkas sementara tidak dapat dihapus.","Không thể dọn một số tệp tạm.","Einige temporäre Dateien konnten nicht gelöscht werden.","Certains fichiers temporaires n’ont pas pu être supprimés.","一部の一時ファイルを削除できませんでした。","일부 임시 파일을 삭제할 수 없습니다."} },
        { "Dočasný soubor je právě používán.", new string[] {"A temporary file is in use.","一个临时文件正被占用。","Hay un archivo temporal en uso.","Berkas sementara sedang digunakan.","Một tệp tạm đang được sử dụng.","Eine temporäre Datei wird gerade verwendet.","Un fichier temporaire est en cours d’utilisation.","一時ファイルは使用中です。","임시 파일이 사용 중입니다."} },
        { "Načítám video z {0}…", new string[] {"Loading video from {0}…","正在从 {0} 加载视频…","Cargando el vídeo de {0}…","Memuat video dari {0}…","Đang tải thông tin video từ {0}…","Video von {0} wird geladen…","Chargement de la vidéo depuis {0}…","{0} から動画を読み込み中…","{0}에서 동영상 불러오는 중…"} },
        { "Zkouším Bilibili znovu s vestavěným stahováním.", new string[] {"Retrying Bilibili with the built-in downloader.","正在使用内置下载器重试 Bilibili 下载…","Reintentando la descarga de Bilibili con el descargador integrado.","Mencoba kembali unduhan Bilibili dengan pengunduh bawaan.","Đang thử tải lại từ Bilibili bằng trình tải tích hợp.","Bilibili-Download wird mit dem integrierten Downloader erneut versucht.","Nouvel essai sur Bilibili avec le téléchargeur intégré.","内蔵ダウンローダーでBilibiliからのダウンロードを再試行しています。","기본 다운로드 기능으로 Bilibili 동영상을 다시 다운로드합니다."} },
        { "Server neposkytl video v požadované kvalitě. Zkus volbu Nejlepší dostupná.", new string[] {"The video is unavailable at the selected quality. Try the highest available quality setting.","没有所选清晰度的视频。请尝试选择最高可用画质。","El vídeo no está disponible con la calidad seleccionada. Prueba la máxima calidad disponible.","Kualitas yang dipilih tidak tersedia. Coba pilih kualitas terbaik yang tersedia.","Không có video ở chất lượng đã chọn. Hãy thử chọn chất lượng tốt nhất hiện có.","Das Video ist in der gewählten Qualität nicht verfügbar. Versuche es mit der besten verfügbaren Qualität.","La qualité sélectionnée n’est pas disponible. Essaie la meilleure qualité disponible.","選択した画質では動画を取得できません。「利用可能な最高画質」を選んでもう一度お試しください。","서버에서 선택한 화질을 제공하지 않습니다. ‘최고 화질’을 선택해 보세요."} },
        { "Služba vyžaduje přihlášení nebo ověření. Pro video přístupné tvému účtu můžeš vybrat vlastní cookies.txt.", new string[] {"The service requires sign-in or verification. If your account can access the video, select your own cookies.txt file.","该服务需要登录或验证。如果你的账号可以观看该视频，可选择自己的 cookies.txt 文件。","El servicio requiere iniciar sesión o verificar la cuenta. Si tienes acceso al vídeo, puedes seleccionar tu propio archivo cookies.txt.","Layanan meminta login atau verifikasi. Jika akunmu dapat menonton video ini, pilih berkas cookies.txt milikmu.","Dịch vụ yêu cầu đăng nhập hoặc xác minh. Nếu tài khoản của bạn xem được video, bạn có thể chọn tệp cookies.txt của mình.","Der Dienst verlangt eine Anmeldung oder Verifizierung. Wenn dein Konto Zugriff auf das Video hat, kannst du deine eigene cookies.txt auswählen.","Le service exige une connexion ou une vérification. Si ton compte a accès à la vidéo, tu peux sélectionner ton propre fichier cookies.txt.","このサービスではログインまたは認証が必要です。お使いのアカウントで視聴できる動画であれば、ご自身の cookies.txt を選択できます。","이 서비스는 로그인이나 인증이 필요합니다. 내 계정으로 볼 수 있는 동영상이라면 해당 계정의 cookies.txt 파일을 선택할 수 있습니다."} },
        { "Stažení se nezdařilo. Ověř, že odkaz na video funguje v prohlížeči, a zkontroluj zprávu služby.", new string[] {"Download failed. Check that the video link opens in your browser and read the service message below.","下载失败。请检查该视频链接能否在浏览器中打开，并查看下方的服务提示。","La descarga ha fallado. Comprueba que el enlace funciona en tu navegador y consulta el mensaje del servicio.","Unduhan gagal. Pastikan tautan video dapat dibuka di peramban dan periksa pesan layanan di bawah ini.","Tải xuống thất bại. Hãy kiểm tra xem liên kết có mở được trong trình duyệt và đọc thông báo của dịch vụ bên dưới.","Der Download ist fehlgeschlagen. Prüfe, ob der Link im Browser funktioniert, und lies die Meldung des Dienstes.","Le téléchargement a échoué. Vérifie que le lien fonctionne dans ton navigateur et consulte le message du service ci-dessous.","ダウンロードに失敗しました。ブラウザーでリンク先の動画が開くことを確認し、以下のメッセージをご覧ください。","다운로드하지 못했습니다. 브라우저에서 동영상 링크가 열리는지 확인하고 아래 서비스 메시지를 확인하세요."} },
        { "Odkaz nevrátil stažené video. Zkontroluj, že vede přímo na video.", new string[] {"No video was downloaded. Check that the link points directly to a video.","未下载到视频。请确认链接直接指向视频。","No se ha descargado ningún vídeo. Comprueba que el enlace lleva directamente a un vídeo.","Tidak ada video yang diunduh. Pastikan tautan mengarah langsung ke video.","Không tải được video nào. Hãy kiểm tra xem liên kết có dẫn trực tiếp đến video hay không.","Es wurde kein Video heruntergeladen. Prüfe, ob der Link direkt zu einem Video führt.","Aucune vidéo n’a été téléchargée. Vérifie que le lien mène directement à une vidéo.","動画を取得できませんでした。動画への直接リンクかどうかを確認してください。","링크에서 동영상을 다운로드할 수 없습니다. 동영상으로 바로 연결되는 링크인지 확인하세요."} },
        { "Stažený soubor se nepodařilo najít v pracovní složce.", new string[] {"The downloaded file was not found in the working folder.","在工作文件夹中找不到已下载的文件。","No se ha encontrado el archivo descargado en la carpeta de trabajo.","Berkas unduhan tidak ditemukan di folder kerja.","Không tìm thấy tệp đã tải trong thư mục làm việc.","Die heruntergeladene Datei wurde im Arbeitsordner nicht gefunden.","Le fichier téléchargé est introuvable dans le dossier de travail.","作業フォルダーにダウンロード済みのファイルが見つかりませんでした。","작업 폴더에서 다운로드한 파일을 찾을 수 없습니다."} },
        { "Odkaz vrátil soubor bez obrazové stopy.", new string[] {"The downloaded file has no video track.","下载的文件不含视频轨道。","El archivo descargado no contiene ninguna pista de vídeo.","Berkas unduhan tidak memiliki trek video.","Tệp đã tải không có luồng hình ảnh.","Die heruntergeladene Datei enthält keine Videospur.","Le fichier téléchargé ne contient aucune piste vidéo.","ダウンロードしたファイルに映像トラックがありません。","링크에서 받은 파일에 영상 트랙이 없습니다."} },
        { "Pro přehrávání v prohlížeči převádím nekompatibilní stopu do H.264/AAC. Může to chvíli trvat.", new string[] {"Converting the incompatible track to H.264/AAC for browser playback. This may take a while.","正在将不兼容的轨道转换为适合浏览器播放的 H.264/AAC。这可能需要一些时间。","Convirtiendo la pista incompatible a H.264/AAC para reproducirla en el navegador. Esto puede tardar unos minutos.","Mengonversi trek yang tidak kompatibel ke H.264/AAC agar dapat diputar di peramban. Proses ini mungkin membutuhkan waktu.","Đang chuyển luồng không tương thích sang H.264/AAC để phát trong trình duyệt. Quá trình này có thể mất một lúc.","Die inkompatible Spur wird für die Wiedergabe im Browser nach H.264/AAC konvertiert. Das kann etwas dauern.","Conversion de la piste incompatible en H.264/AAC pour la lecture dans le navigateur. Cela peut prendre un moment.","ブラウザーで再生できるよう、非対応のトラックをH.264/AACに変換しています。しばらくお待ちください。","브라우저에서 재생할 수 있도록 호환되지 않는 트랙을 H.264/AAC로 변환하고 있습니다. 시간이 조금 걸릴 수 있습니다."} }
    };
}

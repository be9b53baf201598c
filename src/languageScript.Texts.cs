/*
 * Puts the interface into one of eight languages. changeLanguage goes through every label field of
 * the class. Through Set it writes the chosen string into each label object's Text, and through
 * Pick alone it stores strings in fields that other scripts read later. Pick turns the index from
 * lang, which reads the static flags, into one of its eight arguments, with English as the
 * fallback. Every call must pass its texts in Pick's parameter order, which is also the order of
 * the language dropdown built in Scenes.BuildMenu.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class languageScript
{
	/// <summary>
	/// The set language flag as a dropdown index, 0 English to 7 Portuguese; English when no flag
	/// is set. GraphicsScript also shows it on the language dropdown.
	/// </summary>
	public static int lang => angielski ? 0 : polski ? 1 : hiszpanski ? 2 : rosyjski ? 3 : niemiecki ? 4 : chinese ? 5 : turecki ? 6 : portugalski ? 7 : 0;

	/// <summary>
	/// Writes every label in the chosen language and fills the strings other scripts read. Each
	/// line holds one field's texts in the dropdown order: English, Polish, Spanish, Russian,
	/// German, Chinese, Turkish, Brazilian Portuguese. DropDown, the dropdown label (set by the
	/// language methods), the HelpArcher panel, the stars next to the shop stats and the credits'
	/// names are left as the scene sets them.
	/// </summary>
	void changeLanguage ()
	{
		//MainMenu
		Set (rightPanelStartText, "Start", "Start", "Comenzar", "Начать", "Start", "开始", "Başla", "Começar");
		// In the menu built by Scenes.BuildMenu, only rightPanelStartText, this field,
		// rightPanelOptionsText and rightPanelExitText hold label objects. The other fields of
		// this section stay null there, so their Set calls change nothing in that scene.
		Set (rightPanelLoadText, "Load", "Wczytaj", "Cargar", "Загрузить", "Laden", "读取", "Yükle", "Carregar");
		Set (rightPanelCreditsText, "Credits", "Autorzy", "Créditos", "Авторы", "Mitwirkende", "制作人员", "Yapımcılar", "Créditos");
		Set (rightPanelOptionsText, "Options", "Opcje", "Opciones", "Настройки", "Optionen", "选项", "Seçenekler", "Opções");
		Set (rightPanelExitText, "Exit", "Wyjście", "Salir", "Выход", "Beenden", "退出", "Çıkış", "Sair");
		// LoadOptionsPanelText titles the load panel. The next two fields are labels named after
		// the save button template, one for Delete and one for Cancel.
		Set (LoadOptionsPanelText, "Load game", "Wczytaj grę", "Cargar partida", "Загрузить игру", "Spiel laden", "读取游戏", "Oyun yükle", "Carregar jogo");
		Set (LoadOptionsButtonTemplateDeleteText, "Delete", "Usuń", "Borrar", "Удалить", "Löschen", "删除", "Sil", "Excluir");
		Set (LoadOptionsButtonTemplateCancelText, "Cancel", "Anuluj", "Cancelar", "Отмена", "Abbrechen", "取消", "İptal", "Cancelar");
		// These are five headings of the options panel, Audio through Language. German keeps
		// "Audio", and Polish, German and Turkish all use "Kamera", but each language still takes
		// its own argument.
		Set (OptionsAudioSettingsText, "Audio", "Dźwięk", "Sonido", "Звук", "Audio", "音频", "Ses", "Áudio");
		Set (OptionsGraphicsSettingsText, "Graphics", "Grafika", "Gráficos", "Графика", "Grafik", "图形", "Grafik", "Gráficos");
		Set (OptionsResolutionSettingsText, "Resolution", "Rozdzielczość", "Resolución", "Разрешение", "Auflösung", "分辨率", "Çözünürlük", "Resolução");
		Set (OptionsCameraSettingstext, "Camera", "Kamera", "Cámara", "Камера", "Kamera", "镜头", "Kamera", "Câmera");
		Set (OptionsLanguageSettingstext, "Language", "Język", "Idioma", "Язык", "Sprache", "语言", "Dil", "Idioma");
		// The six quality names follow Unity's default quality levels in order, Fastest first and
		// Fantastic last. There are six, as many as the level toggles in Scenes.BuildMenu.
		Set (OptionsSaveOptionsPanelFastestText, "Fastest", "Najszybsza", "Muy rápida", "Самая быстрая", "Sehr schnell", "最快", "En hızlı", "Muito rápida");
		Set (OptionsSaveOptionsPanelFastText, "Fast", "Szybka", "Rápida", "Быстрая", "Schnell", "快速", "Hızlı", "Rápida");
		Set (OptionsSaveOptionsPanelSimpleText, "Simple", "Prosta", "Sencilla", "Простая", "Einfach", "简单", "Basit", "Simples");
		Set (OptionsSaveOptionsPanelGoodText, "Good", "Dobra", "Buena", "Хорошая", "Gut", "良好", "İyi", "Boa");
		Set (OptionsSaveOptionsPanelBeautifulText, "Beautiful", "Piękna", "Hermosa", "Красивая", "Schön", "精美", "Güzel", "Bonita");
		Set (OptionsSaveOptionsPanelFantasticText, "Fantastic", "Fantastyczna", "Fantástica", "Фантастическая", "Fantastisch", "极致", "Muhteşem", "Fantástica");
		// The six effect names come in the same order as effectNames in Scenes.BuildMenu: Bloom,
		// Antialiasing, Vignette, Edge, Depth, Motion.
		Set (OptionsSaveOptionsPanelBloomText, "Bloom", "Poświata", "Resplandor", "Свечение", "Bloom", "泛光", "Parlama", "Brilho");
		// Lengths differ widely between languages, from 3 characters in Chinese to 20 in Polish.
		Set (OptionsSaveOptionsPanelAntialiasingText, "Antialiasing", "Wygładzanie krawędzi", "Antialiasing", "Сглаживание", "Kantenglättung", "抗锯齿", "Kenar yumuşatma", "Antisserrilhamento");
		Set (OptionsSaveOptionsPanelVignetteText, "Vignette", "Winieta", "Viñeta", "Виньетка", "Vignette", "暗角", "Vinyet", "Vinheta");
		Set (OptionsSaveOptionsPanelEdgeText, "Edge detection", "Wykrywanie krawędzi", "Detección de bordes", "Выделение контуров", "Kantenerkennung", "边缘检测", "Kenar algılama", "Detecção de bordas");
		Set (OptionsSaveOptionsPanelDepthText, "Depth of field", "Głębia ostrości", "Profundidad de campo", "Глубина резкости", "Tiefenschärfe", "景深", "Alan derinliği", "Profundidade de campo");
		Set (OptionsSaveOptionsPanelMotionBlurText, "Motion blur", "Rozmycie ruchu", "Desenfoque de movimiento", "Размытие движения", "Bewegungsunschärfe", "动态模糊", "Hareket bulanıklığı", "Desfoque de movimento");
		// This is the main menu's quit question. The map scene asks the same thing in its own
		// wording through yesNoPanelText below, so a change of wording needs both lines.
		Set (areYouSurePanelText, "Are you sure you want to quit?", "Czy na pewno chcesz wyjść?", "¿Seguro que quieres salir?", "Вы уверены, что хотите выйти?", "Willst du das Spiel wirklich beenden?", "确定要退出吗？", "Çıkmak istediğine emin misin?", "Tem certeza de que deseja sair?");
		Set (areYouSurePanelYesText, "Yes", "Tak", "Sí", "Да", "Ja", "是", "Evet", "Sim");
		Set (areYouSurePanelNoText, "No", "Nie", "No", "Нет", "Nein", "否", "Hayır", "Não");

		//MapScene
		Set (placeholderText, "Enter a save name...", "Wpisz nazwę zapisu...", "Escribe un nombre...", "Введите имя сохранения...", "Namen eingeben...", "输入存档名称...", "Kayıt adı girin...", "Digite um nome...");
		// panelMainMenuText and panelExitText belong to the map scene. panelExitText and
		// rightPanelExitText hold identical strings but are set by separate calls.
		Set (panelMainMenuText, "Main menu", "Menu główne", "Menú principal", "Главное меню", "Hauptmenü", "主菜单", "Ana menü", "Menu principal");
		Set (panelExitText, "Exit", "Wyjście", "Salir", "Выход", "Beenden", "退出", "Çıkış", "Sair");
		Set (yesNoPanelText, "Do you really want to quit the game?", "Czy na pewno chcesz wyjść z gry?", "¿Seguro que quieres salir del juego?", "Вы действительно хотите выйти из игры?", "Möchtest du das Spiel wirklich beenden?", "确定要退出游戏吗？", "Oyundan çıkmak istediğine emin misin?", "Deseja mesmo sair do jogo?");
		Set (yesNoPanelYesText, "Yes", "Tak", "Sí", "Да", "Ja", "是", "Evet", "Sim");
		Set (yesNoPanelNoText, "No", "Nie", "No", "Нет", "Nein", "否", "Hayır", "Não");
		// These three are not labels: Pick's result is stored in doSaveResultText,
		// doSaveResultTakenText and doSaveResultSavedText, covering an empty name, a name already
		// in use and a finished save. Because they are stored strings, any code reading them sees
		// the language of the last changeLanguage run, not a later change of the flags.
		doSaveResultText = Pick ("Enter a name for the save!", "Wpisz nazwę zapisu!", "¡Escribe un nombre para la partida!", "Введите имя сохранения!", "Gib einen Namen für den Spielstand ein!", "请输入存档名称！", "Kayıt için bir ad girin!", "Digite um nome para o jogo salvo!");
		doSaveResultTakenText = Pick ("This name is already taken!", "Ta nazwa jest już zajęta!", "¡Este nombre ya está en uso!", "Это имя уже занято!", "Dieser Name ist schon vergeben!", "该名称已被使用！", "Bu ad zaten kullanılıyor!", "Este nome já está em uso!");
		doSaveResultSavedText = Pick ("Game saved!", "Gra zapisana!", "¡Partida guardada!", "Игра сохранена!", "Spiel gespeichert!", "游戏已保存！", "Oyun kaydedildi!", "Jogo salvo!");
		// hint1 to hint12 are stored the same way, one string per field. Several repeat points
		// from the help panels further down, so a change of game rules touches both places.
		hint1 = Pick ("Build towers along the enemy routes and put turrets on them.", "Buduj wieże przy trasach wrogów i stawiaj na nich działka.", "Construye torres junto a las rutas enemigas y coloca torretas en ellas.", "Стройте башни у вражеских маршрутов и ставьте на них турели.", "Baue Türme an den Wegen der Gegner und setze Geschütze darauf.", "沿敌人路线建造塔，并在塔上安装炮台。", "Düşman yollarının yanına kuleler kur ve üstlerine taret yerleştir.", "Construa torres ao longo das rotas inimigas e coloque torretas nelas.");
		// The count nine also appears in MainHudHelpTurretPanel2Text and in the nine GunsLevel
		// texts of the TowerHud section.
		hint2 = Pick ("Click a turret to upgrade it. Every turret has nine levels.", "Kliknij działko, aby je ulepszyć. Każde działko ma dziewięć poziomów.", "Haz clic en una torreta para mejorarla. Cada torreta tiene nueve niveles.", "Щёлкните по турели, чтобы улучшить её. У каждой турели девять уровней.", "Klicke auf ein Geschütz, um es zu verbessern. Jedes Geschütz hat neun Stufen.", "点击炮台即可升级，每个炮台有九个等级。", "Geliştirmek için bir tarete tıkla. Her taretin dokuz seviyesi var.", "Clique em uma torreta para melhorá-la. Cada torreta tem nove níveis.");
		// hint3 says the same as MainHudHelpTurretPanel4Text1 in a fuller sentence.
		hint3 = Pick ("Slowing turrets keep enemies longer in the fire of your other turrets.", "Spowalniacze dłużej trzymają wrogów pod ostrzałem innych działek.", "Los ralentizadores mantienen a los enemigos más tiempo bajo el fuego de tus torretas.", "Замедлители дольше держат врагов под огнём других турелей.", "Verlangsamer halten Gegner länger im Feuer deiner anderen Geschütze.", "减速塔能让敌人在其他炮台的火力下停留更久。", "Yavaşlatıcılar düşmanları diğer taretlerin ateşi altında daha uzun tutar.", "Retardadores mantêm os inimigos mais tempo sob o fogo das outras torretas.");
		// hint4 describes the venom turret as MainHudShopVenomDescriptionText does.
		hint4 = Pick ("Venom turrets leave pools of acid that keep hurting enemies.", "Działka z jadem zostawiają kałuże kwasu, które ranią wrogów.", "Las torretas de veneno dejan charcos de ácido que siguen dañando a los enemigos.", "Ядовитые турели оставляют лужи кислоты, которые продолжают ранить врагов.", "Gifttürme hinterlassen Säurepfützen, die Gegnern weiter schaden.", "毒液塔会留下持续伤害敌人的酸液池。", "Zehir taretleri düşmanlara zarar vermeye devam eden asit birikintileri bırakır.", "Torretas de veneno deixam poças de ácido que continuam ferindo os inimigos.");
		// Key names are written out inside every language's sentence. Changing the 1 or 2 binding
		// means editing this line in all eight languages, together with step4WarunkiText1,
		// step4WarunkiText7, step4WarunkiText8, step7WarunkiText1, step9WarunkiText2,
		// MainHudHelpIconsUpText5 and HelpArcherText12.
		hint5 = Pick ("Press 2 to control the hero and 1 to return to the map view.", "Naciśnij 2, aby sterować bohaterem, i 1, aby wrócić do widoku mapy.", "Pulsa 2 para controlar al héroe y 1 para volver a la vista del mapa.", "Нажмите 2, чтобы управлять героем, и 1, чтобы вернуться к виду карты.", "Drücke 2, um den Helden zu steuern, und 1 für die Kartenansicht.", "按2控制英雄，按1返回地图视角。", "Kahramanı kontrol etmek için 2'ye, harita görünümüne dönmek için 1'e bas.", "Pressione 2 para controlar o herói e 1 para voltar à visão do mapa.");
		// Space and 3 appear again in step8WarunkiText2, MainHudHelpArcherMode3Text2 and
		// HelpArcherText11.
		hint6 = Pick ("Next to the main tower, press Space or 3 to man its guns.", "Przy głównej wieży naciśnij Spację lub 3, aby obsadzić jej działa.", "Junto a la torre principal, pulsa Espacio o 3 para manejar sus armas.", "У главной башни нажмите Пробел или 3, чтобы встать к её орудиям.", "Drücke neben dem Hauptturm Leertaste oder 3, um seine Waffen zu bedienen.", "在主塔旁按空格键或3操作它的武器。", "Ana kulenin yanında silahlarını kullanmak için Boşluk veya 3'e bas.", "Perto da torre principal, pressione Espaço ou 3 para usar suas armas.");
		// hint7 matches the heat bar warning in MainHudHelpTowerMode2Text.
		hint7 = Pick ("The minigun of the main tower overheats: watch the heat bar.", "Minigun głównej wieży się przegrzewa: pilnuj paska ciepła.", "La minigun de la torre principal se sobrecalienta: vigila la barra de calor.", "Миниган главной башни перегревается: следите за шкалой нагрева.", "Die Minigun des Hauptturms überhitzt: achte auf die Hitzeanzeige.", "主塔的加特林会过热，注意热量条。", "Ana kulenin minigun'ı aşırı ısınır: ısı çubuğunu izle.", "A minigun da torre principal superaquece: fique de olho na barra de calor.");
		// C for the skill tree recurs in step6WarunkiText3, MainHudHelpArcherMode3Text1 and
		// HelpArcherText9.
		hint8 = Pick ("Press C to open the hero's skill tree and spend skill points.", "Naciśnij C, aby otworzyć drzewko umiejętności bohatera i wydać punkty.", "Pulsa C para abrir el árbol de habilidades del héroe y gastar puntos.", "Нажмите C, чтобы открыть древо навыков героя и потратить очки.", "Drücke C, um den Fähigkeitenbaum des Helden zu öffnen und Punkte zu verteilen.", "按C打开英雄的技能树并分配技能点。", "Kahramanın yetenek ağacını açıp puan harcamak için C'ye bas.", "Pressione C para abrir a árvore de habilidades do herói e gastar pontos.");
		// Q, E, A and D recur in the step 5 conditions, in MainHudHelpArcherMode1Text3 and
		// MainHudHelpArcherMode2Text, and in HelpArcherText5 to 8.
		hint9 = Pick ("Q and E buy burst and energy bolts; A and D fire them.", "Q i E kupują bełty rozpryskowe i energetyczne, A i D je wystrzeliwują.", "Q y E compran virotes de ráfaga y de energía; A y D los disparan.", "Q и E покупают разрывные и энергетические болты, A и D стреляют ими.", "Q und E kaufen Streu- und Energiebolzen, A und D feuern sie ab.", "Q和E购买散射弩箭和能量弩箭，A和D发射它们。", "Q ve E patlayıcı ve enerji oku satın alır; A ve D onları atar.", "Q e E compram virotes de rajada e de energia; A e D os disparam.");
		// hint10 repeats MainHudHelpSpecialAttack05Text; the unlocking order is stated only as
		// text.
		hint10 = Pick ("Buy the fireball first: it unlocks the rocket and cannon strikes.", "Najpierw kup kulę ognia: odblokowuje ostrzał rakietowy i artyleryjski.", "Compra primero la bola de fuego: desbloquea los ataques de cohetes y de cañón.", "Сначала купите огненный шар: он открывает ракетный и пушечный удары.", "Kaufe zuerst den Feuerball: Er schaltet Raketen- und Kanonenangriff frei.", "先购买火球，它会解锁火箭和炮击。", "Önce ateş topunu satın al: roket ve top saldırılarını açar.", "Compre primeiro a bola de fogo: ela libera os ataques de foguetes e de canhão.");
		// The 40 seconds is literal text in each language. MainHudHelpSpecialAttack0Text3 states
		// the same number and must change with it.
		hint11 = Pick ("A special attack recharges for 40 seconds after use.", "Atak specjalny ładuje się 40 sekund po użyciu.", "Un ataque especial se recarga durante 40 segundos tras usarlo.", "Особая атака перезаряжается 40 секунд после использования.", "Ein Spezialangriff lädt nach dem Einsatz 40 Sekunden lang nach.", "特殊攻击使用后需要充能40秒。", "Özel saldırı kullanıldıktan sonra 40 saniye dolar.", "Um ataque especial recarrega por 40 segundos após o uso.");
		// The 50 seconds is written into all eight strings and appears nowhere else in
		// changeLanguage.
		hint12 = Pick ("Buffs on the map make the hero stronger for 50 seconds.", "Wzmocnienia na mapie wzmacniają bohatera na 50 sekund.", "Las mejoras del mapa fortalecen al héroe durante 50 segundos.", "Усиления на карте делают героя сильнее на 50 секунд.", "Boni auf der Karte stärken den Helden für 50 Sekunden.", "地图上的增益能让英雄变强50秒。", "Haritadaki güçlendirmeler kahramanı 50 saniye güçlendirir.", "Bônus no mapa fortalecem o herói por 50 segundos.");

		//Tutorial
		Set (step1PrzesunPanel, "Step 1: Camera", "Krok 1: Kamera", "Paso 1: Cámara", "Шаг 1: Камера", "Schritt 1: Kamera", "第1步：镜头", "Adım 1: Kamera", "Passo 1: Câmera");
		// Each tutorial step has a panel title in stepNPrzesunPanel and numbered conditions in
		// stepNWarunkiTextM. Step 1 has four conditions, step 2 five, step 3 two, step 4 eight,
		// step 5 nine, step 6 four, step 7 four and step 8 two. Step 9 has one condition set here
		// plus three stored strings.
		Set (step1WarunkiText1, "Move the mouse to the right edge of the screen", "Przesuń kursor do prawej krawędzi ekranu", "Mueve el ratón al borde derecho de la pantalla", "Переместите курсор к правому краю экрана", "Bewege die Maus an den rechten Bildschirmrand", "将鼠标移到屏幕右边缘", "Fareyi ekranın sağ kenarına götür", "Mova o mouse até a borda direita da tela");
		Set (step1WarunkiText2, "Move the mouse to the left edge of the screen", "Przesuń kursor do lewej krawędzi ekranu", "Mueve el ratón al borde izquierdo de la pantalla", "Переместите курсор к левому краю экрана", "Bewege die Maus an den linken Bildschirmrand", "将鼠标移到屏幕左边缘", "Fareyi ekranın sol kenarına götür", "Mova o mouse até a borda esquerda da tela");
		// Conditions 3 and 4 ask for the wheel down before up, in the same order in every
		// language.
		Set (step1WarunkiText3, "Scroll the mouse wheel down", "Przewiń kółko myszy w dół", "Gira la rueda del ratón hacia abajo", "Прокрутите колесо мыши вниз", "Drehe das Mausrad nach unten", "向下滚动鼠标滚轮", "Fare tekerleğini aşağı çevir", "Role a roda do mouse para baixo");
		Set (step1WarunkiText4, "Scroll the mouse wheel up", "Przewiń kółko myszy w górę", "Gira la rueda del ratón hacia arriba", "Прокрутите колесо мыши вверх", "Drehe das Mausrad nach oben", "向上滚动鼠标滚轮", "Fare tekerleğini yukarı çevir", "Role a roda do mouse para cima");
		Set (step2PrzesunPanel, "Step 2: Building", "Krok 2: Budowa", "Paso 2: Construcción", "Шаг 2: Строительство", "Schritt 2: Bauen", "第2步：建造", "Adım 2: İnşa", "Passo 2: Construção");
		// Step 2's five conditions follow the building order: open the shop, buy a tower, place
		// it, buy a machine gun, mount it.
		Set (step2WarunkiText1, "Open the shop", "Otwórz sklep", "Abre la tienda", "Откройте магазин", "Öffne den Laden", "打开商店", "Mağazayı aç", "Abra a loja");
		Set (step2WarunkiText2, "Buy a tower", "Kup wieżę", "Compra una torre", "Купите башню", "Kaufe einen Turm", "购买一座塔", "Bir kule satın al", "Compre uma torre");
		Set (step2WarunkiText3, "Place the tower on the map", "Postaw wieżę na mapie", "Coloca la torre en el mapa", "Поставьте башню на карту", "Stelle den Turm auf die Karte", "把塔放置在地图上", "Kuleyi haritaya yerleştir", "Coloque a torre no mapa");
		Set (step2WarunkiText4, "Buy a machine gun", "Kup karabin maszynowy", "Compra una ametralladora", "Купите пулемёт", "Kaufe ein Maschinengewehr", "购买一挺机枪", "Bir makineli tüfek satın al", "Compre uma metralhadora");
		Set (step2WarunkiText5, "Put the machine gun on the tower", "Umieść karabin maszynowy na wieży", "Coloca la ametralladora en la torre", "Установите пулемёт на башню", "Setze das Maschinengewehr auf den Turm", "把机枪安装到塔上", "Makineli tüfeği kuleye yerleştir", "Coloque a metralhadora na torre");
		Set (step3PrzesunPanel, "Step 3: Defence", "Krok 3: Obrona", "Paso 3: Defensa", "Шаг 3: Оборона", "Schritt 3: Verteidigung", "第3步：防御", "Adım 3: Savunma", "Passo 3: Defesa");
		// Step 3 has only these two conditions.
		Set (step3WarunkiText1, "Let the machine gun kill the warrior", "Pozwól karabinowi zabić wojownika", "Deja que la ametralladora mate al guerrero", "Дайте пулемёту убить воина", "Lass das Maschinengewehr den Krieger töten", "让机枪消灭战士", "Makineli tüfek savaşçıyı öldürsün", "Deixe a metralhadora matar o guerreiro");
		Set (step3WarunkiText2, "Click the tower to open its upgrades", "Kliknij wieżę, aby otworzyć ulepszenia", "Haz clic en la torre para ver sus mejoras", "Щёлкните по башне, чтобы открыть улучшения", "Klicke auf den Turm, um seine Verbesserungen zu öffnen", "点击塔打开升级面板", "Geliştirmeleri açmak için kuleye tıkla", "Clique na torre para abrir as melhorias");
		Set (step4PrzesunPanel, "Step 4: Hero", "Krok 4: Bohater", "Paso 4: Héroe", "Шаг 4: Герой", "Schritt 4: Held", "第4步：英雄", "Adım 4: Kahraman", "Passo 4: Herói");
		Set (step4WarunkiText1, "Press 2 to control the hero", "Naciśnij 2, aby sterować bohaterem", "Pulsa 2 para controlar al héroe", "Нажмите 2, чтобы управлять героем", "Drücke 2, um den Helden zu steuern", "按2控制英雄", "Kahramanı kontrol etmek için 2'ye bas", "Pressione 2 para controlar o herói");
		// Conditions 1 to 3 of step 4 are tasks. Conditions 4 to 8 are short "key: action"
		// summaries of the same controls.
		Set (step4WarunkiText2, "Hold the right mouse button and move the mouse left and right", "Przytrzymaj prawy przycisk myszy i poruszaj nią w lewo i w prawo", "Mantén el botón derecho y mueve el ratón a izquierda y derecha", "Удерживая правую кнопку мыши, двигайте мышь влево и вправо", "Halte die rechte Maustaste und bewege die Maus nach links und rechts", "按住鼠标右键并左右移动鼠标", "Sağ fare tuşunu basılı tutup fareyi sağa sola oynat", "Segure o botão direito e mova o mouse para os lados");
		Set (step4WarunkiText3, "Press W and S to walk", "Naciśnij W i S, aby chodzić", "Pulsa W y S para caminar", "Нажимайте W и S, чтобы ходить", "Drücke W und S, um zu gehen", "按W和S行走", "Yürümek için W ve S'ye bas", "Pressione W e S para andar");
		Set (step4WarunkiText4, "Right mouse button: turn", "Prawy przycisk myszy: obrót", "Botón derecho: girar", "Правая кнопка мыши: поворот", "Rechte Maustaste: drehen", "鼠标右键：转向", "Sağ fare tuşu: dön", "Botão direito: virar");
		Set (step4WarunkiText5, "W: forward", "W: do przodu", "W: adelante", "W: вперёд", "W: vorwärts", "W：前进", "W: ileri", "W: para frente");
		Set (step4WarunkiText6, "S: backward", "S: do tyłu", "S: atrás", "S: назад", "S: rückwärts", "S：后退", "S: geri", "S: para trás");
		Set (step4WarunkiText7, "1: map view", "1: widok mapy", "1: vista del mapa", "1: вид карты", "1: Kartenansicht", "1：地图视角", "1: harita görünümü", "1: visão do mapa");
		Set (step4WarunkiText8, "2: hero", "2: bohater", "2: héroe", "2: герой", "2: Held", "2：英雄", "2: kahraman", "2: herói");
		Set (step5PrzesunPanel, "Step 5: Shooting", "Krok 5: Strzelanie", "Paso 5: Disparo", "Шаг 5: Стрельба", "Schritt 5: Schießen", "第5步：射击", "Adım 5: Atış", "Passo 5: Tiro");
		// Step 5 works the same way: tasks in 1 to 5, key summaries in 6 to 8 and a cost note in
		// 9.
		Set (step5WarunkiText1, "Click the left mouse button to shoot", "Kliknij lewym przyciskiem myszy, aby strzelić", "Haz clic izquierdo para disparar", "Щёлкните левой кнопкой мыши, чтобы выстрелить", "Klicke mit der linken Maustaste, um zu schießen", "点击鼠标左键射击", "Ateş etmek için sol tıkla", "Clique com o botão esquerdo para atirar");
		Set (step5WarunkiText2, "Press Q to buy a burst bolt", "Naciśnij Q, aby kupić bełt rozpryskowy", "Pulsa Q para comprar un virote de ráfaga", "Нажмите Q, чтобы купить разрывной болт", "Drücke Q, um einen Streubolzen zu kaufen", "按Q购买散射弩箭", "Patlayıcı ok almak için Q'ya bas", "Pressione Q para comprar um virote de rajada");
		Set (step5WarunkiText3, "Press A to fire the burst bolt", "Naciśnij A, aby wystrzelić bełt rozpryskowy", "Pulsa A para disparar el virote de ráfaga", "Нажмите A, чтобы выпустить разрывной болт", "Drücke A, um den Streubolzen abzufeuern", "按A发射散射弩箭", "Patlayıcı oku atmak için A'ya bas", "Pressione A para disparar o virote de rajada");
		Set (step5WarunkiText4, "Press E to buy an energy bolt", "Naciśnij E, aby kupić bełt energetyczny", "Pulsa E para comprar un virote de energía", "Нажмите E, чтобы купить энергетический болт", "Drücke E, um einen Energiebolzen zu kaufen", "按E购买能量弩箭", "Enerji oku almak için E'ye bas", "Pressione E para comprar um virote de energia");
		Set (step5WarunkiText5, "Press D to fire the energy bolt", "Naciśnij D, aby wystrzelić bełt energetyczny", "Pulsa D para disparar el virote de energía", "Нажмите D, чтобы выпустить энергетический болт", "Drücke D, um den Energiebolzen abzufeuern", "按D发射能量弩箭", "Enerji okunu atmak için D'ye bas", "Pressione D para disparar o virote de energia");
		Set (step5WarunkiText6, "Left mouse button: shoot", "Lewy przycisk myszy: strzał", "Botón izquierdo: disparar", "Левая кнопка мыши: выстрел", "Linke Maustaste: schießen", "鼠标左键：射击", "Sol fare tuşu: ateş et", "Botão esquerdo: atirar");
		Set (step5WarunkiText7, "Burst bolt: Q buys, A fires", "Bełt rozpryskowy: Q kupuje, A strzela", "Virote de ráfaga: Q compra, A dispara", "Разрывной болт: Q купить, A выстрелить", "Streubolzen: Q kaufen, A feuern", "散射弩箭：Q购买，A发射", "Patlayıcı ok: Q satın al, A at", "Virote de rajada: Q compra, A dispara");
		Set (step5WarunkiText8, "Energy bolt: E buys, D fires", "Bełt energetyczny: E kupuje, D strzela", "Virote de energía: E compra, D dispara", "Энергетический болт: E купить, D выстрелить", "Energiebolzen: E kaufen, D feuern", "能量弩箭：E购买，D发射", "Enerji oku: E satın al, D at", "Virote de energia: E compra, D dispara");
		Set (step5WarunkiText9, "Special bolts cost gold", "Specjalne bełty kosztują złoto", "Los virotes especiales cuestan oro", "Особые болты стоят золота", "Spezialbolzen kosten Gold", "特殊弩箭需要花费金币", "Özel oklar altına mal olur", "Virotes especiais custam ouro");
		Set (step6PrzesunPanel, "Step 6: Buffs and skills", "Krok 6: Wzmocnienia i umiejętności", "Paso 6: Mejoras y habilidades", "Шаг 6: Усиления и навыки", "Schritt 6: Boni und Fähigkeiten", "第6步：增益与技能", "Adım 6: Güçlendirmeler ve yetenekler", "Passo 6: Bônus e habilidades");
		Set (step6WarunkiText1, "Walk into the buff to pick it up", "Wejdź we wzmocnienie, aby je zebrać", "Camina hasta la mejora para recogerla", "Подойдите к усилению, чтобы подобрать его", "Laufe in den Bonus, um ihn aufzusammeln", "走到增益处拾取它", "Almak için güçlendirmenin üzerine yürü", "Ande até o bônus para pegá-lo");
		// The 6 is written into each of the eight strings, so a different kill count means editing
		// all of them.
		Set (step6WarunkiText2, "Kill 6 enemies", "Zabij 6 wrogów", "Mata a 6 enemigos", "Убейте 6 врагов", "Töte 6 Gegner", "消灭6个敌人", "6 düşman öldür", "Mate 6 inimigos");
		Set (step6WarunkiText3, "Press C to open the skill tree", "Naciśnij C, aby otworzyć drzewko umiejętności", "Pulsa C para abrir el árbol de habilidades", "Нажмите C, чтобы открыть древо навыков", "Drücke C, um den Fähigkeitenbaum zu öffnen", "按C打开技能树", "Yetenek ağacını açmak için C'ye bas", "Pressione C para abrir a árvore de habilidades");
		Set (step6WarunkiText4, "Learn the first Regeneration skill", "Naucz się pierwszej umiejętności Regeneracji", "Aprende la primera habilidad de Regeneración", "Изучите первый навык «Регенерация»", "Lerne die erste Regenerationsfähigkeit", "学习第一个“再生”技能", "İlk Yenilenme yeteneğini öğren", "Aprenda a primeira habilidade de Regeneração");
		Set (step7PrzesunPanel, "Step 7: Cannon", "Krok 7: Armata", "Paso 7: Cañón", "Шаг 7: Пушка", "Schritt 7: Kanone", "第7步：加农炮", "Adım 7: Top", "Passo 7: Canhão");
		Set (step7WarunkiText1, "Press 1 to return to the map view", "Naciśnij 1, aby wrócić do widoku mapy", "Pulsa 1 para volver a la vista del mapa", "Нажмите 1, чтобы вернуться к виду карты", "Drücke 1, um zur Kartenansicht zurückzukehren", "按1返回地图视角", "Harita görünümüne dönmek için 1'e bas", "Pressione 1 para voltar à visão do mapa");
		Set (step7WarunkiText2, "Click the cannon to change its aim", "Kliknij armatę, aby zmienić jej celowanie", "Haz clic en el cañón para cambiar su puntería", "Щёлкните по пушке, чтобы изменить прицел", "Klicke auf die Kanone, um ihr Ziel zu ändern", "点击加农炮调整瞄准", "Nişanını değiştirmek için topa tıkla", "Clique no canhão para mudar a mira");
		// The same holds for the 5 here.
		Set (step7WarunkiText3, "Kill 5 enemies", "Zabij 5 wrogów", "Mata a 5 enemigos", "Убейте 5 врагов", "Töte 5 Gegner", "消灭5个敌人", "5 düşman öldür", "Mate 5 inimigos");
		Set (step7WarunkiText4, "The cannon fires by itself every few seconds", "Armata strzela sama co kilka sekund", "El cañón dispara solo cada pocos segundos", "Пушка стреляет сама каждые несколько секунд", "Die Kanone feuert alle paar Sekunden von selbst", "加农炮每隔几秒自动开火", "Top birkaç saniyede bir kendiliğinden ateş eder", "O canhão atira sozinho a cada poucos segundos");
		Set (step8PrzesunPanel, "Step 8: Main tower", "Krok 8: Główna wieża", "Paso 8: Torre principal", "Шаг 8: Главная башня", "Schritt 8: Hauptturm", "第8步：主塔", "Adım 8: Ana kule", "Passo 8: Torre principal");
		// Step 8's keys, Space or 3, must agree with hint6 and HelpArcherText11.
		Set (step8WarunkiText1, "Lead the hero to the main tower", "Doprowadź bohatera do głównej wieży", "Lleva al héroe a la torre principal", "Приведите героя к главной башне", "Führe den Helden zum Hauptturm", "带英雄前往主塔", "Kahramanı ana kuleye götür", "Leve o herói até a torre principal");
		Set (step8WarunkiText2, "Press Space or 3 to enter the tower", "Naciśnij Spację lub 3, aby wejść do wieży", "Pulsa Espacio o 3 para entrar en la torre", "Нажмите Пробел или 3, чтобы войти в башню", "Drücke Leertaste oder 3, um den Turm zu betreten", "按空格键或3进入塔", "Kuleye girmek için Boşluk veya 3'e bas", "Pressione Espaço ou 3 para entrar na torre");
		Set (step9PrzesunPanel, "Step 9: Defend the base", "Krok 9: Obrona bazy", "Paso 9: Defiende la base", "Шаг 9: Защита базы", "Schritt 9: Verteidige die Basis", "第9步：保卫基地", "Adım 9: Üssü savun", "Passo 9: Defenda a base");
		// Stored, not set. _2 followed by 15 and then _3 spells _1 exactly in every language:
		// "Enemies killed: " plus "15" plus "/15" gives "Enemies killed: 15/15", and the Chinese
		// "已消灭敌人：" plus "15" plus "/15" gives its _1 too.
		step9WarunkiText1_1 = Pick ("Enemies killed: 15/15", "Zabici wrogowie: 15/15", "Enemigos eliminados: 15/15", "Убито врагов: 15/15", "Getötete Gegner: 15/15", "已消灭敌人：15/15", "Öldürülen düşman: 15/15", "Inimigos mortos: 15/15");
		step9WarunkiText1_2 = Pick ("Enemies killed: ", "Zabici wrogowie: ", "Enemigos eliminados: ", "Убито врагов: ", "Getötete Gegner: ", "已消灭敌人：", "Öldürülen düşman: ", "Inimigos mortos: ");
		// _3 is the same "/15" in all eight languages, and the 15 also sits inside every _1, so a
		// different goal changes both lines.
		step9WarunkiText1_3 = Pick ("/15", "/15", "/15", "/15", "/15", "/15", "/15", "/15");
		// Same text as step7WarunkiText1, but a separate field with its own call.
		Set (step9WarunkiText2, "Press 1 to return to the map view", "Naciśnij 1, aby wrócić do widoku mapy", "Pulsa 1 para volver a la vista del mapa", "Нажмите 1, чтобы вернуться к виду карты", "Drücke 1, um zur Kartenansicht zurückzukehren", "按1返回地图视角", "Harita görünümüne dönmek için 1'e bas", "Pressione 1 para voltar à visão do mapa");
		// These are the three closing texts of the tutorial: a heading, a sentence and the
		// continue label.
		Set (congratulationsText1, "Congratulations!", "Gratulacje!", "¡Enhorabuena!", "Поздравляем!", "Glückwunsch!", "恭喜！", "Tebrikler!", "Parabéns!");
		Set (congratulationsText2, "You have finished the tutorial.", "Samouczek ukończony.", "Has completado el tutorial.", "Обучение пройдено.", "Du hast das Tutorial abgeschlossen.", "你已完成教程。", "Eğitimi tamamladın.", "Você concluiu o tutorial.");
		Set (congratulationsText3, "Continue", "Kontynuuj", "Continuar", "Продолжить", "Weiter", "继续", "Devam et", "Continuar");

		//MainHud
		Set (MainHudOpenShopButtonText, "Shop", "Sklep", "Tienda", "Магазин", "Laden", "商店", "Mağaza", "Loja");
		// The game over and victory texts come three times, for MainHud, ArcherHud and TowerHud,
		// with identical strings. Each HUD has its own fields, so a wording change has to be made
		// in all three sections.
		Set (MainHudGameOverRestartText, "Restart", "Od nowa", "Reiniciar", "Заново", "Neustart", "重新开始", "Yeniden başla", "Reiniciar");
		Set (MainHudGameOverExitText, "Exit", "Wyjście", "Salir", "Выход", "Beenden", "退出", "Çıkış", "Sair");
		Set (MainHudGameOverPanelText, "Game over", "Koniec gry", "Fin del juego", "Игра окончена", "Spiel vorbei", "游戏结束", "Oyun bitti", "Fim de jogo");
		Set (MainHudYouWinExitText, "Exit", "Wyjście", "Salir", "Выход", "Beenden", "退出", "Çıkış", "Sair");
		Set (MainHudYouWinNextLevelText, "Next level", "Następny poziom", "Siguiente nivel", "Следующий уровень", "Nächstes Level", "下一关", "Sonraki seviye", "Próxima fase");
		Set (MainHudYouWinRestartText, "Restart", "Od nowa", "Reiniciar", "Заново", "Neustart", "重新开始", "Yeniden başla", "Reiniciar");
		Set (MainHudYouWinPanelText, "Victory!", "Zwycięstwo!", "¡Victoria!", "Победа!", "Sieg!", "胜利！", "Zafer!", "Vitória!");
		// The shop starts with the tower, which has name, description and cost only. The nine
		// turrets after it each add damage and speed labels, giving ten entries in all.
		Set (MainHudShopTowerNameText, "Tower", "Wieża", "Torre", "Башня", "Turm", "塔", "Kule", "Torre");
		Set (MainHudShopTowerDescriptionText, "A base for turrets: build it, then put a turret on it.", "Podstawa dla działek: zbuduj ją i postaw na niej działko.", "Base para torretas: constrúyela y coloca una torreta encima.", "Основа для турелей: постройте её и установите на неё турель.", "Sockel für Geschütze: Baue ihn und setze ein Geschütz darauf.", "炮台的底座：先建造它，再在上面安装炮台。", "Taretler için temel: önce inşa et, sonra üstüne taret koy.", "Base para torretas: construa-a e coloque uma torreta em cima.");
		// Cost, Damage and Speed read the same for every shop entry, yet each entry has its own
		// fields and calls.
		Set (MainHudShopTowerCostText, "Cost", "Koszt", "Coste", "Цена", "Kosten", "价格", "Fiyat", "Custo");
		// The MainHudShopMuchingun fields hold the machine gun's entry.
		Set (MainHudShopMuchingunNameText, "Machine gun", "Karabin maszynowy", "Ametralladora", "Пулемёт", "Maschinengewehr", "机枪", "Makineli tüfek", "Metralhadora");
		Set (MainHudShopMuchingunDescriptionText, "Cheap turret that fires fast at single enemies.", "Tanie działko, które szybko strzela do pojedynczych wrogów.", "Torreta barata que dispara rápido a enemigos sueltos.", "Дешёвая турель, быстро стреляющая по одиночным врагам.", "Günstiges Geschütz, das schnell auf einzelne Gegner feuert.", "廉价炮台，快速射击单个敌人。", "Tek düşmanlara hızlı ateş eden ucuz taret.", "Torreta barata que atira rápido em inimigos isolados.");
		Set (MainHudShopMuchingunCostText, "Cost", "Koszt", "Coste", "Цена", "Kosten", "价格", "Fiyat", "Custo");
		Set (MainHudShopMuchingunDamageText, "Damage", "Obrażenia", "Daño", "Урон", "Schaden", "伤害", "Hasar", "Dano");
		Set (MainHudShopMuchingunSpeedText, "Speed", "Szybkość", "Velocidad", "Скорость", "Tempo", "速度", "Hız", "Velocidade");
		// "Minigun" is kept in six of the eight languages; only Russian and Chinese differ.
		Set (MainHudShopMinigunNameText, "Minigun", "Minigun", "Minigun", "Миниган", "Minigun", "加特林机枪", "Minigun", "Minigun");
		Set (MainHudShopMinigunDescriptionText, "Rapid-fire turret that hits harder than the machine gun.", "Szybkostrzelne działko, silniejsze niż karabin maszynowy.", "Torreta de fuego rápido que golpea más fuerte que la ametralladora.", "Скорострельная турель, бьёт сильнее пулемёта.", "Schnellfeuergeschütz, stärker als das Maschinengewehr.", "速射炮台，伤害高于机枪。", "Makineli tüfekten daha güçlü, seri atışlı taret.", "Torreta de tiro rápido, mais forte que a metralhadora.");
		Set (MainHudShopMinigunCostText, "Cost", "Koszt", "Coste", "Цена", "Kosten", "价格", "Fiyat", "Custo");
		Set (MainHudShopMinigunDamageText, "Damage", "Obrażenia", "Daño", "Урон", "Schaden", "伤害", "Hasar", "Dano");
		Set (MainHudShopMinigunSpeedText, "Speed", "Szybkość", "Velocidad", "Скорость", "Tempo", "速度", "Hız", "Velocidade");
		// The slower's entry gets damage and speed labels like the others.
		Set (MainHudShopSlowerNameText, "Slower", "Spowalniacz", "Ralentizador", "Замедлитель", "Verlangsamer", "减速塔", "Yavaşlatıcı", "Retardador");
		Set (MainHudShopSlowerDescriptionText, "Slows down every enemy in its range.", "Spowalnia wszystkich wrogów w swoim zasięgu.", "Ralentiza a todos los enemigos a su alcance.", "Замедляет всех врагов в радиусе действия.", "Verlangsamt alle Gegner in seiner Reichweite.", "减慢范围内所有敌人的速度。", "Menzilindeki tüm düşmanları yavaşlatır.", "Desacelera todos os inimigos ao seu alcance.");
		Set (MainHudShopSlowerCostText, "Cost", "Koszt", "Coste", "Цена", "Kosten", "价格", "Fiyat", "Custo");
		Set (MainHudShopSlowerDamageText, "Damage", "Obrażenia", "Daño", "Урон", "Schaden", "伤害", "Hasar", "Dano");
		Set (MainHudShopSlowerSpeedText, "Speed", "Szybkość", "Velocidad", "Скорость", "Tempo", "速度", "Hız", "Velocidade");
		// "Laser" stays the same in English, Polish, German and Portuguese.
		Set (MainHudShopLaserNameText, "Laser", "Laser", "Láser", "Лазер", "Laser", "激光炮", "Lazer", "Laser");
		Set (MainHudShopLaserDescriptionText, "Burns enemies with a powerful beam.", "Pali wrogów potężną wiązką.", "Quema a los enemigos con un potente rayo.", "Сжигает врагов мощным лучом.", "Verbrennt Gegner mit einem starken Strahl.", "用强力光束灼烧敌人。", "Düşmanları güçlü bir ışınla yakar.", "Queima os inimigos com um feixe poderoso.");
		Set (MainHudShopLaserCostText, "Cost", "Koszt", "Coste", "Цена", "Kosten", "价格", "Fiyat", "Custo");
		Set (MainHudShopLaserDamageText, "Damage", "Obrażenia", "Daño", "Урон", "Schaden", "伤害", "Hasar", "Dano");
		Set (MainHudShopLaserSpeedText, "Speed", "Szybkość", "Velocidad", "Скорость", "Tempo", "速度", "Hız", "Velocidade");
		Set (MainHudShopVenomNameText, "Venom", "Jad", "Veneno", "Яд", "Gift", "毒液塔", "Zehir", "Veneno");
		Set (MainHudShopVenomDescriptionText, "Fires acid balls that leave pools of corrosive acid.", "Strzela kulami kwasu, które zostawiają żrące kałuże.", "Lanza bolas de ácido que dejan charcos corrosivos.", "Стреляет кислотными шарами, оставляющими едкие лужи.", "Schießt Säurekugeln, die ätzende Pfützen hinterlassen.", "发射酸液弹，留下腐蚀性的酸液池。", "Aşındırıcı asit birikintileri bırakan asit topları atar.", "Dispara bolas de ácido que deixam poças corrosivas.");
		Set (MainHudShopVenomCostText, "Cost", "Koszt", "Coste", "Цена", "Kosten", "价格", "Fiyat", "Custo");
		Set (MainHudShopVenomDamageText, "Damage", "Obrażenia", "Daño", "Урон", "Schaden", "伤害", "Hasar", "Dano");
		Set (MainHudShopVenomSpeedText, "Speed", "Szybkość", "Velocidad", "Скорость", "Tempo", "速度", "Hız", "Velocidade");
		Set (MainHudShopFlameNameText, "Flamethrower", "Miotacz ognia", "Lanzallamas", "Огнемёт", "Flammenwerfer", "火焰喷射器", "Alev makinesi", "Lança-chamas");
		Set (MainHudShopFlameDescriptionText, "Sets nearby enemies on fire.", "Podpala pobliskich wrogów.", "Prende fuego a los enemigos cercanos.", "Поджигает ближайших врагов.", "Setzt nahe Gegner in Brand.", "点燃附近的敌人。", "Yakındaki düşmanları ateşe verir.", "Incendeia os inimigos próximos.");
		Set (MainHudShopFlameCostText, "Cost", "Koszt", "Coste", "Цена", "Kosten", "价格", "Fiyat", "Custo");
		Set (MainHudShopFlameDamageText, "Damage", "Obrażenia", "Daño", "Урон", "Schaden", "伤害", "Hasar", "Dano");
		Set (MainHudShopFlameSpeedText, "Speed", "Szybkość", "Velocidad", "Скорость", "Tempo", "速度", "Hız", "Velocidade");
		Set (MainHudShopTeslaNameText, "Tesla", "Tesla", "Tesla", "Тесла", "Tesla", "特斯拉塔", "Tesla", "Tesla");
		Set (MainHudShopTeslaDescriptionText, "Strikes several enemies at once with lightning.", "Razi piorunami kilku wrogów naraz.", "Alcanza con rayos a varios enemigos a la vez.", "Бьёт молниями сразу нескольких врагов.", "Trifft mehrere Gegner gleichzeitig mit Blitzen.", "用闪电同时攻击多个敌人。", "Aynı anda birkaç düşmana yıldırımla vurur.", "Atinge vários inimigos de uma vez com raios.");
		Set (MainHudShopTeslaCostText, "Cost", "Koszt", "Coste", "Цена", "Kosten", "价格", "Fiyat", "Custo");
		Set (MainHudShopTeslaDamageText, "Damage", "Obrażenia", "Daño", "Урон", "Schaden", "伤害", "Hasar", "Dano");
		Set (MainHudShopTeslaSpeedText, "Speed", "Szybkość", "Velocidad", "Скорость", "Tempo", "速度", "Hız", "Velocidade");
		Set (MainHudShopHammerNameText, "Hammer", "Młot", "Martillo", "Молот", "Hammer", "重锤", "Çekiç", "Martelo");
		Set (MainHudShopHammerDescriptionText, "Crushes enemies that come close.", "Miażdży wrogów, którzy podejdą blisko.", "Aplasta a los enemigos que se acercan.", "Сокрушает врагов, подошедших близко.", "Zerschmettert Gegner, die zu nahe kommen.", "粉碎靠近的敌人。", "Yaklaşan düşmanları ezer.", "Esmaga os inimigos que chegam perto.");
		Set (MainHudShopHammerCostText, "Cost", "Koszt", "Coste", "Цена", "Kosten", "价格", "Fiyat", "Custo");
		Set (MainHudShopHammerDamageText, "Damage", "Obrażenia", "Daño", "Урон", "Schaden", "伤害", "Hasar", "Dano");
		Set (MainHudShopHammerSpeedText, "Speed", "Szybkość", "Velocidad", "Скорость", "Tempo", "速度", "Hız", "Velocidade");
		// The Canon fields hold the cannon's entry, the last in the shop.
		Set (MainHudShopCanonNameText, "Cannon", "Armata", "Cañón", "Пушка", "Kanone", "加农炮", "Top", "Canhão");
		Set (MainHudShopCanonDescriptionText, "Fires heavy shells at distant enemies.", "Strzela ciężkimi pociskami do odległych wrogów.", "Dispara proyectiles pesados a enemigos lejanos.", "Стреляет тяжёлыми снарядами по дальним врагам.", "Feuert schwere Granaten auf entfernte Gegner.", "向远处的敌人发射重型炮弹。", "Uzaktaki düşmanlara ağır mermiler atar.", "Dispara projéteis pesados em inimigos distantes.");
		Set (MainHudShopCanonCostText, "Cost", "Koszt", "Coste", "Цена", "Kosten", "价格", "Fiyat", "Custo");
		Set (MainHudShopCanonDamageText, "Damage", "Obrażenia", "Daño", "Урон", "Schaden", "伤害", "Hasar", "Dano");
		Set (MainHudShopCanonSpeedText, "Speed", "Szybkość", "Velocidad", "Скорость", "Tempo", "速度", "Hız", "Velocidade");
		// The help texts begin here with a welcome line, followed by five texts numbered 1 to 5
		// under MainHudHelpIconsUp.
		Set (MainHudHelpWelcomeText, "Welcome! Stop the enemy waves before they reach your base.", "Witaj! Zatrzymaj fale wrogów, zanim dotrą do twojej bazy.", "¡Bienvenido! Detén las oleadas enemigas antes de que lleguen a tu base.", "Добро пожаловать! Остановите волны врагов, пока они не дошли до базы.", "Willkommen! Halte die Gegnerwellen auf, bevor sie deine Basis erreichen.", "欢迎！在敌人到达基地之前阻止他们。", "Hoş geldin! Düşman dalgalarını üssüne ulaşmadan durdur.", "Bem-vindo! Detenha as ondas inimigas antes que cheguem à sua base.");
		Set (MainHudHelpIconsUpText1, "Gold: pays for towers, turrets and upgrades", "Złoto: płacisz nim za wieże, działka i ulepszenia", "Oro: paga torres, torretas y mejoras", "Золото: оплата башен, турелей и улучшений", "Gold: bezahlt Türme, Geschütze und Verbesserungen", "金币：用于购买塔、炮台和升级", "Altın: kuleler, taretler ve geliştirmeler için", "Ouro: paga torres, torretas e melhorias");
		Set (MainHudHelpIconsUpText2, "Base health: when it runs out, you lose", "Zdrowie bazy: gdy się skończy, przegrywasz", "Vida de la base: si se agota, pierdes", "Здоровье базы: когда оно кончится, вы проиграете", "Lebenspunkte der Basis: sind sie weg, verlierst du", "基地生命值：耗尽即失败", "Üs sağlığı: biterse kaybedersin", "Vida da base: quando acabar, você perde");
		Set (MainHudHelpIconsUpText3, "Time until the next wave", "Czas do następnej fali", "Tiempo hasta la siguiente oleada", "Время до следующей волны", "Zeit bis zur nächsten Welle", "距下一波的时间", "Sonraki dalgaya kalan süre", "Tempo até a próxima onda");
		Set (MainHudHelpIconsUpText4, "Current wave", "Obecna fala", "Oleada actual", "Текущая волна", "Aktuelle Welle", "当前波次", "Mevcut dalga", "Onda atual");
		// Keys 1, 2 and 3 here must agree with the hint, tutorial and archer help lines that name
		// them.
		Set (MainHudHelpIconsUpText5, "1, 2, 3: map, hero, main tower", "1, 2, 3: mapa, bohater, główna wieża", "1, 2, 3: mapa, héroe, torre principal", "1, 2, 3: карта, герой, главная башня", "1, 2, 3: Karte, Held, Hauptturm", "1、2、3：地图、英雄、主塔", "1, 2, 3: harita, kahraman, ana kule", "1, 2, 3: mapa, herói, torre principal");
		// The turret help has four numbered lines and a button label in panel 1, followed by
		// panels 2, 3 and 4.
		Set (MainHudHelpTurretPanel1Text1, "Open the shop and buy a tower", "Otwórz sklep i kup wieżę", "Abre la tienda y compra una torre", "Откройте магазин и купите башню", "Öffne den Laden und kaufe einen Turm", "打开商店购买一座塔", "Mağazayı aç ve bir kule satın al", "Abra a loja e compre uma torre");
		Set (MainHudHelpTurretPanel1Text2, "Place the tower on the map", "Postaw wieżę na mapie", "Coloca la torre en el mapa", "Поставьте башню на карту", "Stelle den Turm auf die Karte", "把塔放置在地图上", "Kuleyi haritaya yerleştir", "Coloque a torre no mapa");
		Set (MainHudHelpTurretPanel1Text3, "Buy a turret and put it on the tower", "Kup działko i postaw je na wieży", "Compra una torreta y colócala en la torre", "Купите турель и установите её на башню", "Kaufe ein Geschütz und setze es auf den Turm", "购买炮台并安装到塔上", "Bir taret satın al ve kuleye yerleştir", "Compre uma torreta e coloque-a na torre");
		Set (MainHudHelpTurretPanel1Text4, "Click a turret to upgrade it", "Kliknij działko, aby je ulepszyć", "Haz clic en una torreta para mejorarla", "Щёлкните по турели, чтобы улучшить её", "Klicke auf ein Geschütz, um es zu verbessern", "点击炮台进行升级", "Geliştirmek için bir tarete tıkla", "Clique em uma torreta para melhorá-la");
		Set (MainHudHelpTurretPanel1TurretButtonText, "Turrets", "Działka", "Torretas", "Турели", "Geschütze", "炮台", "Taretler", "Torretas");
		// Level 9 must agree with the "nine levels" of hint2.
		Set (MainHudHelpTurretPanel2Text, "Every turret can be upgraded up to level 9.", "Każde działko można ulepszyć do poziomu 9.", "Cada torreta se puede mejorar hasta el nivel 9.", "Каждую турель можно улучшить до 9 уровня.", "Jedes Geschütz lässt sich bis Stufe 9 verbessern.", "每个炮台最多可升到9级。", "Her taret 9. seviyeye kadar geliştirilebilir.", "Cada torreta pode ser melhorada até o nível 9.");
		Set (MainHudHelpTurretPanel3Text, "Stars show a turret's damage and speed.", "Gwiazdki pokazują obrażenia i szybkość działka.", "Las estrellas muestran el daño y la velocidad de la torreta.", "Звёзды показывают урон и скорость турели.", "Sterne zeigen Schaden und Tempo eines Geschützes.", "星级表示炮台的伤害和速度。", "Yıldızlar taretin hasarını ve hızını gösterir.", "As estrelas mostram o dano e a velocidade da torreta.");
		Set (MainHudHelpTurretPanel4Text1, "Slowers keep enemies longer in the fire of other turrets.", "Spowalniacze dłużej trzymają wrogów pod ostrzałem innych działek.", "Los ralentizadores mantienen a los enemigos más tiempo bajo fuego.", "Замедлители дольше держат врагов под огнём других турелей.", "Verlangsamer halten Gegner länger im Feuer anderer Geschütze.", "减速塔让敌人在其他炮台火力下停留更久。", "Yavaşlatıcılar düşmanları diğer taretlerin ateşinde daha uzun tutar.", "Retardadores mantêm os inimigos mais tempo sob fogo.");
		Set (MainHudHelpTurretPanel4Text2, "Venom, flame and tesla turrets hurt whole groups.", "Jad, miotacz ognia i tesla ranią całe grupy.", "Veneno, lanzallamas y tesla dañan a grupos enteros.", "Яд, огнемёт и тесла бьют по целым группам.", "Gift, Flammenwerfer und Tesla treffen ganze Gruppen.", "毒液塔、火焰喷射器和特斯拉塔可伤害整群敌人。", "Zehir, alev makinesi ve tesla tüm gruplara zarar verir.", "Veneno, lança-chamas e tesla ferem grupos inteiros.");
		// In the special attack help, panel 0 has a heading and two lines, 05 a single note, and
		// attacks 1 to 4 a name and one line each.
		Set (MainHudHelpSpecialAttack0Text1, "Special attacks", "Ataki specjalne", "Ataques especiales", "Особые атаки", "Spezialangriffe", "特殊攻击", "Özel saldırılar", "Ataques especiais");
		Set (MainHudHelpSpecialAttack0Text2, "Buy and upgrade them with gold.", "Kupuj je i ulepszaj za złoto.", "Cómpralos y mejóralos con oro.", "Покупайте и улучшайте их за золото.", "Kaufe und verbessere sie mit Gold.", "用金币购买并升级它们。", "Onları altınla satın al ve geliştir.", "Compre e melhore-os com ouro.");
		// The 40 seconds agrees with hint11.
		Set (MainHudHelpSpecialAttack0Text3, "After use, an attack recharges for 40 seconds.", "Po użyciu atak ładuje się 40 sekund.", "Tras usarlo, un ataque se recarga durante 40 segundos.", "После использования атака перезаряжается 40 секунд.", "Nach dem Einsatz lädt ein Angriff 40 Sekunden nach.", "使用后，攻击需充能40秒。", "Kullanıldıktan sonra saldırı 40 saniye dolar.", "Após o uso, um ataque recarrega por 40 segundos.");
		// Repeats hint10.
		Set (MainHudHelpSpecialAttack05Text, "Buy the fireball first: it unlocks the rockets and the cannon.", "Najpierw kup kulę ognia: odblokowuje rakiety i armatę.", "Compra primero la bola de fuego: desbloquea los cohetes y el cañón.", "Сначала купите огненный шар: он открывает ракеты и пушку.", "Kaufe zuerst den Feuerball: Er schaltet Raketen und Kanone frei.", "先购买火球，它会解锁火箭和加农炮。", "Önce ateş topunu al: roketleri ve topu açar.", "Compre primeiro a bola de fogo: ela libera os foguetes e o canhão.");
		Set (MainHudHelpSpecialAttack1Text1, "Fireball", "Kula ognia", "Bola de fuego", "Огненный шар", "Feuerball", "火球", "Ateş topu", "Bola de fogo");
		Set (MainHudHelpSpecialAttack1Text2, "Hits every enemy on the map.", "Trafia każdego wroga na mapie.", "Golpea a todos los enemigos del mapa.", "Поражает всех врагов на карте.", "Trifft jeden Gegner auf der Karte.", "攻击地图上的所有敌人。", "Haritadaki her düşmana isabet eder.", "Atinge todos os inimigos do mapa.");
		Set (MainHudHelpSpecialAttack2Text1, "Rockets", "Rakiety", "Cohetes", "Ракеты", "Raketen", "火箭", "Roketler", "Foguetes");
		Set (MainHudHelpSpecialAttack2Text2, "Click to place the marker, aim with the mouse and release to fire. Right-click cancels.", "Kliknij, aby postawić znacznik, celuj myszą i puść, aby strzelić. Prawy przycisk anuluje.", "Haz clic para colocar el marcador, apunta con el ratón y suelta para disparar. El clic derecho cancela.", "Щёлкните, чтобы поставить метку, наведите мышью и отпустите для выстрела. Правая кнопка отменяет.", "Klicke, um die Markierung zu setzen, ziele mit der Maus und lass zum Feuern los. Rechtsklick bricht ab.", "点击放置标记，用鼠标瞄准，松开即发射。右键取消。", "İşaret koymak için tıkla, fareyle nişan al ve ateş etmek için bırak. Sağ tık iptal eder.", "Clique para posicionar o marcador, mire com o mouse e solte para disparar. O botão direito cancela.");
		Set (MainHudHelpSpecialAttack3Text1, "Cannon strike", "Ostrzał z armaty", "Ataque de cañón", "Пушечный удар", "Kanonenangriff", "炮击", "Top saldırısı", "Ataque de canhão");
		Set (MainHudHelpSpecialAttack3Text2, "Click where the shells should fall. Right-click cancels.", "Kliknij, gdzie mają spaść pociski. Prawy przycisk anuluje.", "Haz clic donde deben caer los proyectiles. El clic derecho cancela.", "Щёлкните туда, куда должны упасть снаряды. Правая кнопка отменяет.", "Klicke dorthin, wo die Granaten einschlagen sollen. Rechtsklick bricht ab.", "点击炮弹落点。右键取消。", "Mermilerin düşeceği yere tıkla. Sağ tık iptal eder.", "Clique onde os projéteis devem cair. O botão direito cancela.");
		Set (MainHudHelpSpecialAttack4Text1, "Bombers", "Bombowce", "Bombarderos", "Бомбардировщики", "Bomber", "轰炸机", "Bombardıman uçakları", "Bombardeiros");
		// "Two more" per level is stated in each language; the number lives only in these strings.
		Set (MainHudHelpSpecialAttack4Text2, "Bombers fly in and bomb the enemies. Each level adds two more.", "Bombowce nadlatują i bombardują wrogów. Każdy poziom dodaje dwa kolejne.", "Los bombarderos llegan y bombardean a los enemigos. Cada nivel añade dos más.", "Бомбардировщики прилетают и бомбят врагов. Каждый уровень добавляет ещё два.", "Bomber fliegen heran und bombardieren die Gegner. Jede Stufe bringt zwei mehr.", "轰炸机飞来轰炸敌人，每升一级多两架。", "Uçaklar gelip düşmanları bombalar. Her seviye iki uçak daha ekler.", "Bombardeiros chegam e bombardeiam os inimigos. Cada nível adiciona mais dois.");
		// The archer mode help uses three panels: Mode1 with three lines, Mode2 with one and Mode3
		// with two.
		Set (MainHudHelpArcherMode1Text1, "W, S: walk; right mouse button: turn", "W, S: chód; prawy przycisk myszy: obrót", "W, S: caminar; botón derecho: girar", "W, S: ходьба; правая кнопка мыши: поворот", "W, S: gehen; rechte Maustaste: drehen", "W、S：行走；鼠标右键：转向", "W, S: yürü; sağ fare tuşu: dön", "W, S: andar; botão direito: virar");
		Set (MainHudHelpArcherMode1Text2, "Left mouse button: shoot", "Lewy przycisk myszy: strzał", "Botón izquierdo: disparar", "Левая кнопка мыши: выстрел", "Linke Maustaste: schießen", "鼠标左键：射击", "Sol fare tuşu: ateş et", "Botão esquerdo: atirar");
		Set (MainHudHelpArcherMode1Text3, "A: burst bolt, D: energy bolt", "A: bełt rozpryskowy, D: bełt energetyczny", "A: virote de ráfaga, D: virote de energía", "A: разрывной болт, D: энергетический болт", "A: Streubolzen, D: Energiebolzen", "A：散射弩箭，D：能量弩箭", "A: patlayıcı ok, D: enerji oku", "A: virote de rajada, D: virote de energia");
		Set (MainHudHelpArcherMode2Text, "Q and E buy burst and energy bolts for gold.", "Q i E kupują bełty rozpryskowe i energetyczne za złoto.", "Q y E compran virotes de ráfaga y de energía con oro.", "Q и E покупают разрывные и энергетические болты за золото.", "Q und E kaufen Streu- und Energiebolzen für Gold.", "Q和E用金币购买散射弩箭和能量弩箭。", "Q ve E altınla patlayıcı ve enerji oku satın alır.", "Q e E compram virotes de rajada e de energia com ouro.");
		Set (MainHudHelpArcherMode3Text1, "C: skill tree, H: help", "C: drzewko umiejętności, H: pomoc", "C: árbol de habilidades, H: ayuda", "C: древо навыков, H: помощь", "C: Fähigkeitenbaum, H: Hilfe", "C：技能树，H：帮助", "C: yetenek ağacı, H: yardım", "C: árvore de habilidades, H: ajuda");
		Set (MainHudHelpArcherMode3Text2, "Next to the main tower, press Space or 3 to enter it.", "Przy głównej wieży naciśnij Spację lub 3, aby do niej wejść.", "Junto a la torre principal, pulsa Espacio o 3 para entrar.", "У главной башни нажмите Пробел или 3, чтобы войти в неё.", "Drücke neben dem Hauptturm Leertaste oder 3, um ihn zu betreten.", "在主塔旁按空格键或3进入主塔。", "Ana kulenin yanında girmek için Boşluk veya 3'e bas.", "Perto da torre principal, pressione Espaço ou 3 para entrar.");
		// Q, W and E are listed in the same order as the stored TowerHud gun names: machine gun,
		// minigun, plasma gun.
		Set (MainHudHelpTowerMode1Text1, "Q, W, E: machine gun, minigun, plasma gun", "Q, W, E: karabin maszynowy, minigun, działko plazmowe", "Q, W, E: ametralladora, minigun, cañón de plasma", "Q, W, E: пулемёт, миниган, плазменная пушка", "Q, W, E: Maschinengewehr, Minigun, Plasmakanone", "Q、W、E：机枪、加特林、等离子炮", "Q, W, E: makineli tüfek, minigun, plazma topu", "Q, W, E: metralhadora, minigun, canhão de plasma");
		Set (MainHudHelpTowerMode1Text2, "Aim with the mouse, hold the left button to fire", "Celuj myszą, przytrzymaj lewy przycisk, aby strzelać", "Apunta con el ratón y mantén el botón izquierdo para disparar", "Цельтесь мышью, удерживайте левую кнопку для стрельбы", "Ziele mit der Maus, halte die linke Taste zum Feuern", "用鼠标瞄准，按住左键射击", "Fareyle nişan al, ateş etmek için sol tuşu basılı tut", "Mire com o mouse e segure o botão esquerdo para atirar");
		// This text also says the right button spins the minigun up; hint7 mentions only the
		// overheating.
		Set (MainHudHelpTowerMode2Text, "The minigun spins up on the right button and overheats: watch the heat bar.", "Minigun rozkręca się prawym przyciskiem i przegrzewa: pilnuj paska ciepła.", "La minigun gira con el botón derecho y se sobrecalienta: vigila la barra de calor.", "Миниган раскручивается правой кнопкой и перегревается: следите за шкалой нагрева.", "Die Minigun dreht mit der rechten Taste hoch und überhitzt: achte auf die Hitzeanzeige.", "加特林按右键预转，会过热，注意热量条。", "Minigun sağ tuşla döner ve aşırı ısınır: ısı çubuğunu izle.", "A minigun gira com o botão direito e superaquece: fique de olho na barra de calor.");
		// These three are stored prefixes. Each ends with a colon and a space; the Chinese ends
		// with a full-width colon and no space. Text written after them, as in "Base level: "
		// followed by 3, therefore reads "Base level: 3".
		MainHudBaseLevelText = Pick ("Base level: ", "Poziom bazy: ", "Nivel de la base: ", "Уровень базы: ", "Basisstufe: ", "基地等级：", "Üs seviyesi: ", "Nível da base: ");
		MainHudBaseLevelCostText = Pick ("Upgrade cost: ", "Koszt ulepszenia: ", "Coste de mejora: ", "Цена улучшения: ", "Verbesserungskosten: ", "升级费用：", "Geliştirme bedeli: ", "Custo da melhoria: ");
		// WaveGeneralGenerateEnemyScriptText is a stored "Wave: " prefix of the same form.
		WaveGeneralGenerateEnemyScriptText = Pick ("Wave: ", "Fala: ", "Oleada: ", "Волна: ", "Welle: ", "波次：", "Dalga: ", "Onda: ");

		//ArcherHud
		Set (treeSkillName1Text, "Regeneration", "Regeneracja", "Regeneración", "Регенерация", "Regeneration", "再生", "Yenilenme", "Regeneração");
		// The three skill names pair by number with treePanelWithStats1Text to 3Text:
		// Regeneration, Thrift, Strength. step6WarunkiText4 names Regeneration too, so renaming
		// that skill means editing both.
		Set (treeSkillName2Text, "Thrift", "Oszczędność", "Ahorro", "Бережливость", "Sparsamkeit", "节俭", "Tutumluluk", "Economia");
		Set (treeSkillName3Text, "Strength", "Siła", "Fuerza", "Сила", "Stärke", "力量", "Güç", "Força");
		Set (treePanelWithStats1Text, "Restores the hero's health over time.", "Z czasem odnawia zdrowie bohatera.", "Recupera la vida del héroe con el tiempo.", "Постепенно восстанавливает здоровье героя.", "Stellt mit der Zeit die Gesundheit des Helden wieder her.", "随时间恢复英雄的生命值。", "Kahramanın sağlığını zamanla yeniler.", "Recupera a vida do herói com o tempo.");
		// The 5 gold is written into all eight strings.
		Set (treePanelWithStats2Text, "Each tier makes bolts 5 gold cheaper.", "Każdy poziom obniża cenę bełtów o 5 złota.", "Cada nivel abarata los virotes en 5 de oro.", "Каждая ступень удешевляет болты на 5 золота.", "Jede Stufe macht Bolzen 5 Gold billiger.", "每一级使弩箭便宜5金币。", "Her kademe okları 5 altın ucuzlatır.", "Cada nível deixa os virotes 5 de ouro mais baratos.");
		Set (treePanelWithStats3Text, "Each tier adds damage for every hero level.", "Każdy poziom dodaje obrażenia za każdy poziom bohatera.", "Cada nivel añade daño por cada nivel del héroe.", "Каждая ступень добавляет урон за каждый уровень героя.", "Jede Stufe erhöht den Schaden pro Heldenstufe.", "每一级按英雄等级增加伤害。", "Her kademe, kahramanın her seviyesi için hasar ekler.", "Cada nível adiciona dano por nível do herói.");
		// These are the health and damage labels of the skill tree.
		Set (treeHPtext, "Health", "Zdrowie", "Vida", "Здоровье", "Gesundheit", "生命", "Sağlık", "Vida");
		Set (treeDMGtext, "Damage", "Obrażenia", "Daño", "Урон", "Schaden", "伤害", "Hasar", "Dano");
		// HelpArcherText1 to 12 are twelve single-line key notes. The panel holding them is left
		// as the scene sets it. Their keys repeat those in the tutorial and the MainHud archer
		// help.
		Set (HelpArcherText1, "W: walk forward", "W: idź do przodu", "W: avanzar", "W: идти вперёд", "W: vorwärts gehen", "W：向前走", "W: ileri yürü", "W: andar para frente");
		Set (HelpArcherText2, "S: walk back", "S: idź do tyłu", "S: retroceder", "S: идти назад", "S: rückwärts gehen", "S：向后走", "S: geri yürü", "S: andar para trás");
		Set (HelpArcherText3, "Right mouse button and mouse: turn", "Prawy przycisk i mysz: obrót", "Botón derecho y ratón: girar", "Правая кнопка и мышь: поворот", "Rechte Maustaste und Maus: drehen", "鼠标右键加移动：转向", "Sağ fare tuşu ve fare: dön", "Botão direito e mouse: virar");
		Set (HelpArcherText4, "Left mouse button: shoot a bolt", "Lewy przycisk myszy: strzał bełtem", "Botón izquierdo: disparar un virote", "Левая кнопка мыши: выстрел болтом", "Linke Maustaste: Bolzen schießen", "鼠标左键：射出弩箭", "Sol fare tuşu: ok at", "Botão esquerdo: disparar um virote");
		Set (HelpArcherText5, "D: shoot an energy bolt", "D: strzał bełtem energetycznym", "D: disparar un virote de energía", "D: выстрел энергетическим болтом", "D: Energiebolzen schießen", "D：射出能量弩箭", "D: enerji oku at", "D: disparar um virote de energia");
		Set (HelpArcherText6, "A: shoot a burst bolt", "A: strzał bełtem rozpryskowym", "A: disparar un virote de ráfaga", "A: выстрел разрывным болтом", "A: Streubolzen schießen", "A：射出散射弩箭", "A: patlayıcı ok at", "A: disparar um virote de rajada");
		Set (HelpArcherText7, "E: buy an energy bolt", "E: kup bełt energetyczny", "E: comprar un virote de energía", "E: купить энергетический болт", "E: Energiebolzen kaufen", "E：购买能量弩箭", "E: enerji oku satın al", "E: comprar um virote de energia");
		Set (HelpArcherText8, "Q: buy a burst bolt", "Q: kup bełt rozpryskowy", "Q: comprar un virote de ráfaga", "Q: купить разрывной болт", "Q: Streubolzen kaufen", "Q：购买散射弩箭", "Q: patlayıcı ok satın al", "Q: comprar um virote de rajada");
		Set (HelpArcherText9, "C: skill tree", "C: drzewko umiejętności", "C: árbol de habilidades", "C: древо навыков", "C: Fähigkeitenbaum", "C：技能树", "C: yetenek ağacı", "C: árvore de habilidades");
		Set (HelpArcherText10, "H: help", "H: pomoc", "H: ayuda", "H: помощь", "H: Hilfe", "H：帮助", "H: yardım", "H: ajuda");
		Set (HelpArcherText11, "Space or 3 at the main tower: enter it", "Spacja lub 3 przy głównej wieży: wejdź do niej", "Espacio o 3 junto a la torre principal: entrar", "Пробел или 3 у главной башни: войти", "Leertaste oder 3 am Hauptturm: betreten", "在主塔旁按空格或3：进入主塔", "Ana kulede Boşluk veya 3: içeri gir", "Espaço ou 3 na torre principal: entrar");
		Set (HelpArcherText12, "1: back to the map view", "1: powrót do widoku mapy", "1: volver a la vista del mapa", "1: вернуться к виду карты", "1: zurück zur Kartenansicht", "1：返回地图视角", "1: harita görünümüne dön", "1: voltar à visão do mapa");
		// ArcherHud's own copies of the game over and victory texts, the same strings as
		// MainHud's.
		Set (ArcherHudGameOverRestartText, "Restart", "Od nowa", "Reiniciar", "Заново", "Neustart", "重新开始", "Yeniden başla", "Reiniciar");
		Set (ArcherHudGameOverExitText, "Exit", "Wyjście", "Salir", "Выход", "Beenden", "退出", "Çıkış", "Sair");
		Set (ArcherHudGameOverPanelText, "Game over", "Koniec gry", "Fin del juego", "Игра окончена", "Spiel vorbei", "游戏结束", "Oyun bitti", "Fim de jogo");
		Set (ArcherHudYouWinExitText, "Exit", "Wyjście", "Salir", "Выход", "Beenden", "退出", "Çıkış", "Sair");
		Set (ArcherHudYouWinNextLevelText, "Next level", "Następny poziom", "Siguiente nivel", "Следующий уровень", "Nächstes Level", "下一关", "Sonraki seviye", "Próxima fase");
		Set (ArcherHudYouWinRestartText, "Restart", "Od nowa", "Reiniciar", "Заново", "Neustart", "重新开始", "Yeniden başla", "Reiniciar");
		Set (ArcherHudYouWinPanelText, "Victory!", "Zwycięstwo!", "¡Victoria!", "Победа!", "Sieg!", "胜利！", "Zafer!", "Vitória!");
		// Four stored words form a scale, None, Slow, Medium, Fast, kept in blessing1Info1Text to
		// blessing1Info4Text.
		blessing1Info1Text = Pick ("None", "Brak", "Ninguna", "Нет", "Keine", "无", "Yok", "Nenhuma");
		blessing1Info2Text = Pick ("Slow", "Wolna", "Lenta", "Медленная", "Langsam", "慢", "Yavaş", "Lenta");
		blessing1Info3Text = Pick ("Medium", "Średnia", "Media", "Средняя", "Mittel", "中", "Orta", "Média");
		blessing1Info4Text = Pick ("Fast", "Szybka", "Rápida", "Быстрая", "Schnell", "快", "Hızlı", "Rápida");

		//TowerHud
		Set (TowerHudGameOverRestartText, "Restart", "Od nowa", "Reiniciar", "Заново", "Neustart", "重新开始", "Yeniden başla", "Reiniciar");
		// TowerHud's copies of the same game over and victory texts.
		Set (TowerHudGameOverExitText, "Exit", "Wyjście", "Salir", "Выход", "Beenden", "退出", "Çıkış", "Sair");
		Set (TowerHudGameOverPanelText, "Game over", "Koniec gry", "Fin del juego", "Игра окончена", "Spiel vorbei", "游戏结束", "Oyun bitti", "Fim de jogo");
		Set (TowerHudYouWinExitText, "Exit", "Wyjście", "Salir", "Выход", "Beenden", "退出", "Çıkış", "Sair");
		Set (TowerHudYouWinNextLevelText, "Next level", "Następny poziom", "Siguiente nivel", "Следующий уровень", "Nächstes Level", "下一关", "Sonraki seviye", "Próxima fase");
		Set (TowerHudYouWinRestartText, "Restart", "Od nowa", "Reiniciar", "Заново", "Neustart", "重新开始", "Yeniden başla", "Reiniciar");
		Set (TowerHudYouWinPanelText, "Victory!", "Zwycięstwo!", "¡Victoria!", "Победа!", "Sieg!", "胜利！", "Zafer!", "Vitória!");
		// The gun names are stored rather than set, in the order Q, W, E of
		// MainHudHelpTowerMode1Text1. The minigun's name matches MainHudShopMinigunNameText in
		// every language.
		TowerHudMachineGunNameText = Pick ("Machine gun", "Karabin maszynowy", "Ametralladora", "Пулемёт", "Maschinengewehr", "机枪", "Makineli tüfek", "Metralhadora");
		TowerHudMinigunNameText = Pick ("Minigun", "Minigun", "Minigun", "Миниган", "Minigun", "加特林机枪", "Minigun", "Minigun");
		TowerHudPlazmaGunNameText = Pick ("Plasma gun", "Działko plazmowe", "Cañón de plasma", "Плазменная пушка", "Plasmakanone", "等离子炮", "Plazma topu", "Canhão de plasma");
		// GunsLevel1Text to GunsLevel9Text are nine stored strings that differ only in the digit.
		GunsLevel1Text = Pick ("Level 1", "Poziom 1", "Nivel 1", "Уровень 1", "Stufe 1", "等级 1", "Seviye 1", "Nível 1");
		GunsLevel2Text = Pick ("Level 2", "Poziom 2", "Nivel 2", "Уровень 2", "Stufe 2", "等级 2", "Seviye 2", "Nível 2");
		GunsLevel3Text = Pick ("Level 3", "Poziom 3", "Nivel 3", "Уровень 3", "Stufe 3", "等级 3", "Seviye 3", "Nível 3");
		GunsLevel4Text = Pick ("Level 4", "Poziom 4", "Nivel 4", "Уровень 4", "Stufe 4", "等级 4", "Seviye 4", "Nível 4");
		GunsLevel5Text = Pick ("Level 5", "Poziom 5", "Nivel 5", "Уровень 5", "Stufe 5", "等级 5", "Seviye 5", "Nível 5");
		GunsLevel6Text = Pick ("Level 6", "Poziom 6", "Nivel 6", "Уровень 6", "Stufe 6", "等级 6", "Seviye 6", "Nível 6");
		GunsLevel7Text = Pick ("Level 7", "Poziom 7", "Nivel 7", "Уровень 7", "Stufe 7", "等级 7", "Seviye 7", "Nível 7");
		GunsLevel8Text = Pick ("Level 8", "Poziom 8", "Nivel 8", "Уровень 8", "Stufe 8", "等级 8", "Seviye 8", "Nível 8");
		GunsLevel9Text = Pick ("Level 9", "Poziom 9", "Nivel 9", "Уровень 9", "Stufe 9", "等级 9", "Seviye 9", "Nível 9");
		// Two more stored prefixes ending in a colon, for damage and attack speed.
		GunsDamageText = Pick ("Damage: ", "Obrażenia: ", "Daño: ", "Урон: ", "Schaden: ", "伤害：", "Hasar: ", "Dano: ");
		GunsAttackSpeedText = Pick ("Attack speed: ", "Szybkość ataku: ", "Velocidad de ataque: ", "Скорость атаки: ", "Angriffstempo: ", "攻击速度：", "Saldırı hızı: ", "Velocidade de ataque: ");
		// GunsChoosenText holds the state, "Selected", and GunsChooseText the action, "Select";
		// the field names differ by only two letters.
		GunsChoosenText = Pick ("Selected", "Wybrano", "Seleccionada", "Выбрано", "Gewählt", "已选择", "Seçildi", "Selecionada");
		GunsChooseText = Pick ("Select", "Wybierz", "Seleccionar", "Выбрать", "Wählen", "选择", "Seç", "Selecionar");

		//ExitCanvas
		Set (ExitCanvasMainMenuText, "Main menu", "Menu główne", "Menú principal", "Главное меню", "Hauptmenü", "主菜单", "Ana menü", "Menu principal");
		// These label the exit canvas buttons: main menu, map view and restart.
		Set (ExitCanvasMapViewText, "Map", "Mapa", "Mapa", "Карта", "Karte", "地图", "Harita", "Mapa");
		Set (ExitCanvasMainRestartText, "Restart", "Od nowa", "Reiniciar", "Заново", "Neustart", "重新开始", "Yeniden başla", "Reiniciar");

		//Credits
		Set (createdBy, "Created by", "Twórcy", "Creado por", "Создатели", "Erstellt von", "制作", "Yapımcılar", "Criado por");
		// These are credit headings only; the names listed under them are not touched by
		// changeLanguage.
		Set (mainProgrammers, "Lead programmers", "Główni programiści", "Programadores principales", "Ведущие программисты", "Hauptprogrammierer", "主程序", "Baş programcılar", "Programadores principais");
		Set (createdLevels, "Levels", "Poziomy", "Niveles", "Уровни", "Level", "关卡", "Seviyeler", "Fases");
		Set (scripts, "Scripts", "Skrypty", "Scripts", "Скрипты", "Skripte", "脚本", "Betikler", "Scripts");
		Set (promotionMaterials, "Promotional materials", "Materiały promocyjne", "Material promocional", "Рекламные материалы", "Werbematerial", "宣传材料", "Tanıtım materyalleri", "Materiais promocionais");
		Set (specialThanks, "Special thanks", "Specjalne podziękowania", "Agradecimientos especiales", "Особая благодарность", "Besonderer Dank", "特别感谢", "Özel teşekkürler", "Agradecimentos especiais");
		Set (thanksForMaterials, "For the materials", "Za materiały", "Por los materiales", "За материалы", "Für die Materialien", "素材提供", "Materyaller için", "Pelos materiais");
		// thanksForFont and soundsFonts are separate headings, each with its own field.
		Set (thanksForFont, "For the font", "Za czcionkę", "Por la fuente", "За шрифт", "Für die Schriftart", "字体提供", "Yazı tipi için", "Pela fonte");
		Set (soundsFonts, "Sounds and fonts", "Dźwięki i czcionki", "Sonidos y fuentes", "Звуки и шрифты", "Sounds und Schriftarten", "音效与字体", "Sesler ve yazı tipleri", "Sons e fontes");
		// The last line. changeLanguage returns nothing; its whole work is the labels and fields
		// it writes.
		Set (thanksForPlaying, "Thanks for playing!", "Dziękujemy za grę!", "¡Gracias por jugar!", "Спасибо за игру!", "Danke fürs Spielen!", "感谢游玩！", "Oynadığın için teşekkürler!", "Obrigado por jogar!");
	}

	/// <summary>
	/// A non-null label must carry a Text component, because Set writes through
	/// GetComponent&lt;Text&gt;(). The string comes from Pick, so labels and stored fields choose
	/// their language by the same rule.
	/// </summary>
	void Set (GameObject label, string en, string pl, string es, string ru, string de, string zh, string tr, string pt)
	{
		// A slot left empty in the Inspector stays null and is skipped.
		if (label != null) label.GetComponent<Text> ().text = Pick (en, pl, es, ru, de, zh, tr, pt);
	}

	/// <summary>
	/// Pick reads lang afresh on every call, so each of the hundreds of calls in changeLanguage
	/// evaluates the flag chain again. With lang at 3, Pick ("Load", "Wczytaj", "Cargar",
	/// "Загрузить", ...) returns "Загрузить", the fourth argument.
	/// </summary>
	string Pick (string en, string pl, string es, string ru, string de, string zh, string tr, string pt)
	{
		// lang yields only 0 to 7. Index 0 has no case and goes to default, which returns en.
		switch (lang) {
		// Each case number is the position of the flag checked in lang and of the option in the
		// language dropdown; 1 is the second, "Polski".
		case 1: return pl;
		case 2: return es;
		case 3: return ru;
		case 4: return de;
		// Index 5 is the sixth dropdown option in Scenes.BuildMenu and the sixth argument, zh.
		case 5: return zh;
		case 6: return tr;
		case 7: return pt;
		// Also returns en when no flag is set, since lang then gives 0.
		default: return en;
		}
	}
}

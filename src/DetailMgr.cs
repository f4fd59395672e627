/*
 * Shows the detail page for one monster picked from three parallel tables of twenty names,
 * descriptions and shout lines. The static SetCode must run before this component's Start, because
 * Start only copies the static strings and Code that SetCode filled in. SetCode also passes the
 * same 1-based code to Memorybtm and Memorybtm2. Start then creates one ChildPanel under the
 * scene's Canvas for that code, using sprites from "Sprites/RareMon_Lib/". Because the cached
 * values are static, they survive a scene load and are shared by every instance.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DetailMgr : MonoBehaviour
{
    /// <summary>
    /// Set once in Start from the static _ScrName, _ScrMes and _ScrShout. Later SetCode calls do
    /// not refresh them.
    /// </summary>
    public Text ScrName;
    public Text ScrMes;
    public Text ScrShout;
    
    public ChildPanel ScrMon;

    /// <summary>
    /// The 1-based monster number, so SetCode(0) stores 1. It defaults to 0 until SetCode runs.
    /// </summary>
    public static int Code;

    /// <summary>
    /// Filled only by SetCode. They stay null if Start runs before any SetCode call.
    /// </summary>
    public static string _ScrName;
    public static string _ScrMes;
    public static string _ScrShout;

    /// <summary>
    /// Entry i is monster No.(i+1). Stock_M and Stock_S must stay in the same order with the same
    /// length, because SetCode reads all three at one index.
    /// </summary>
    public static string[] Stock_N = new string[] {
                                   "スラモン",      /*  No.1 */
                                   "バブモン",      /*  No.2 */
                                   "マイモン",      /*  No.3 */
                                   "オガモン",      /*  No.4 */
                                   "マミモン",      /*  No.5 */
                                   "ゴスモン",      /*  No.6 */
                                   "ゴブモン",      /*  No.7 */
                                   "リザモン",      /*  No.8 */
                                   "ゴレモン",      /*  No.9 */
                                   "サラモン",      /* No.10 */
                                   "アイスモン",    /* No.11 */
                                   "ユキモン",      /* No.12 */
                                   "ディプモン",    /* No.13 */
                                   "ハスモン",      /* No.14 */
                                   "クリスモン",    /* No.15 */
                                   "エンジェモン",  /* No.16 */
                                   "ドラモン",      /* No.17 */
                                   "オロチモン",    /* No.18 */
                                   "アンラモン",    /* No.19 */
                                   "レアモリーゼ",  /* No.20 */
    };

    /// <summary>
    /// Some entries contain \n, which breaks the line in the UI Text, and two entries also end with
    /// one.
    /// </summary>
    public static string[] Stock_M = new string[] {
                                   "近場のダンジョンで見つけたレアモン。見た目以上にモフモフとした触り心地をしている。レアモンと呼ばれるモンスター達は、同じ姿のモンスターは世界中に１匹しかいないのでは？と言われている。",
                                   "モッチリねっとりした手触りのレアモン。近場の洞窟に生息するバブリスというモンスターに触った感じは似ている。姿はバブモンの方が断然キュート！",
                                   "廃鉱山で見つけたヘルメットをかぶったレアモン。肌はザラザラヌメヌメしている。愛嬌のある歩き方とスキップをする。",
                                   "ムキムキとした硬派な佇まいのレアモン。自身の可愛い姿に奢ることなく仕事に励んでいたところを女神様に見つかり拉致された。",
                                   "包帯グルグル巻きのレアモン。\n包帯を取ってもまた包帯が巻かれている。\n女神様が傷を負ったら、包帯を巻いてあげようと常に狙っている。",
                                   "宙にふわふわ浮いているゴーストのようなレアモン。たまに半透明になる。普通の人だと触ることができないが、女神様は余裕で触る。",
                                   "ゴブリンのような小憎たらしさを感じさせるレアモン。\nお気に入りのツルハシを手から離そうとしない。\n女神様に捕まってから悠々自適にくつろいでいる。\n",
                                   "リザードマンのような勇敢な姿…と自分では思っているレアモン。ゴムっぽいグニャグニャした剣を振り回して、女神様に怒られている。",
                                   "ゴツゴツしているが、ほんのり温かいのレアモン。\n冬は女神様に重宝されるはず。と密かに勝手に期待している。",
                                   "炎のような見た目だが、カイロぐらいの温かさのレアモン。\nゴレモンとどっちが冬に重宝してもらえるか競い合うつもりらしい。\nちなみに女神様は実はお気に入りの暖房器具を既に持っている。",
                                   "ひんやり冷たいのにもっちりしたお肌のレアモン。夏には一家に一匹欲しくなること間違いなし！ただし、世界に１匹しかいないのでそうもいかない。",
                                   "つぶらな瞳に綺麗なゴールドの髪を携えたレアモン。好奇心旺盛で女神様にくっついて歩き回ることもしばしば。同じ女性として、女神様に憧れているらしい。",
                                   "つるっとしていてカッチコチなレアモン。自慢の長槍を肌身離さず持っている。女神様を守るいっぱしのナイトのつもりらしい。",
                                   "黄色いマントとフードを被ったおしゃれさんなレアモン。かなり高位の魔法を操り、自信満々。異世界にいったり戻ってきたりを繰り返している。でも、寝る時は必ず女神様の近くに戻ってくる。",
                                   "天使のような羽と輪が特徴のレアモン。ふわふわ浮かびながら女神様の屋敷の中をいったりきたりしている。笑顔を絶やさないが意外と泣き虫。たまにハスモンとケンカする。",
                                   "多数の羽と天使の輪が特徴のレアモン。羽根の数が多いほど天使界では強いので、このレアモンも結構強いのかも？タオルみたいなホワホワした髪の毛が生えている。",
                                   "自由に空を飛び回るワイバーンのようなレアモン。いたずら好きで、他のレアモンにいつもちょっかいをだしている。実は、寂しがりや。",
                                   "３つの体がくっついたニョロニョロしたレアモン。強大な力を秘めているらしいが、女神様に甘える事が大好きな為、その片鱗すら見る事はできない。",
                                   "魔王に次ぐ実力があると言われた悪魔界の令嬢にどことなく似たレアモン。反抗的な態度をとるが、実は女神様の気を引くためらしい…。",
                                   "その昔、あらゆる生物に恐れられた大悪魔女。どんな生物も彼女にとっては実験体でしかなく、世界中を恐怖に陥れてたが、女神様の家の一部を壊した事で、メッチャ怒られ、何かに目覚めたらしい。女神様に気に入られたい一心で自らレアモンになった…。\n",
    };

    /// <summary>
    /// The third parallel table, shown in ScrShout. Index 0 pairs with Stock_N[0] and Stock_M[0].
    /// </summary>
    public static string[] Stock_S = new string[] {
                                   "まじ～。まじ～。",         /* No. 1  */
                                   "よが～。よが～。",         /* No. 2  */
                                   "きゆ～。きゆ～。",         /* No. 3  */
                                   "うに～。うに～。",         /* No. 4  */
                                   "やつ～。やつ～。",         /* No. 5  */
                                   "てき～。てき～。",         /* No. 6  */
                                   "てま～。てま～。",         /* No. 7  */
                                   "ほう～。ほう～。",         /* No. 8  */
                                   "かけ～。かけ～。",         /* No. 9  */
                                   "られ～。られ～。",         /* No.10  */
                                   "わけ～。わけ～。",         /* No.11  */
                                   "のわ～。のわ～。",         /* No.12  */
                                   "から～。から～。",         /* No.13  */
                                   "ない～。ない～。",         /* No.14  */
                                   "まま～。まま～。",         /* No.15  */
                                   "へん～。へん～。",         /* No.16  */
                                   "かさ～。かさ～。",         /* No.17  */
                                   "せら～。せら～。",         /* No.18  */
                                   "れた～。れた～。",         /* No.19  */
                                   "すき～。すき～。",         /* No.20  */
    };

    
    /// <summary>
    /// Shows whatever SetCode stored last. Nothing here refreshes the text after that.
    /// </summary>
    void Start()
    {
        ScrName.text = _ScrName;
        ScrMes.text  = _ScrMes;
        ScrShout.text = _ScrShout;

        // GameObject.Find returns null if no active object named "Canvas" exists, and the next
        // line would then throw.
        GameObject Canvas = GameObject.Find("Canvas");
        // Code is passed 1-based here, so SetCode(4) gives 5, which ChildPanel receives.
        ChildPanel.Add(0f, 1.82f, -1f, Code,0, Canvas.transform, 1f, "Sprites/RareMon_Lib/");

    }

    /// <summary>
    /// _code is a 0-based table index and must be 0 to 19. An index of 20 or below 0 throws
    /// IndexOutOfRangeException before any static field changes. For example, SetCode(2) sets Code
    /// to 3 and loads the third name, description and shout.
    /// </summary>
    public static void SetCode(int _code)
    {
        Code = (_code + 1);
        _ScrName = Stock_N[_code];
        _ScrMes = Stock_M[_code];
        _ScrShout = Stock_S[_code];
        // Both receivers get the 1-based value, not the table index.
        Memorybtm.Stage = Code;
        Memorybtm2.Stage = Code;
    }

    // Update is called once per frame
    void Update()
    {

    }
}

/*
 * The program's shared images, read by name through Properties.Resources. No art ships with the
 * sources: each name gives a blank, transparent placeholder, a new one on every read, sized as the
 * code that draws it expects (the DrawImage size or the control it fills; toolbar and grid images 16x16).
 * icoTestContact_ is the icon that the compare dialog shows.
 */
using System.Drawing;

namespace Renrorio.Properties
{
    /// <summary>
    /// Each member is an expression-bodied property, so its body runs on every read. Two reads of
    /// OK return two distinct bitmaps, and code that draws one image many times must keep its own
    /// reference instead of reading the property again.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The caller owns the returned bitmap; at 4 bytes a pixel in the default 32-bit ARGB
        /// format, a 16x16 image takes 1,024 bytes and a 144x65 one 37,440.
        /// </summary>
        private static Bitmap image(int iWidth, int iHeight)
        {
            return new Bitmap(iWidth, iHeight);
        }

        /// <summary>
        /// On every read GetHicon makes a new icon handle from a new 16x16 bitmap, and
        /// Icon.FromHandle wraps that handle.
        /// </summary>
        internal static Icon icoTestContact_ => Icon.FromHandle(image(16, 16).GetHicon());

        // BackgroundPanel tiles
        internal static Bitmap BackgroundLeftMiddle => image(15, 100);
        /// <summary>
        /// All six tiles share one size, 15 wide and 100 high, so the size is the same whichever
        /// tile is read.
        /// </summary>
        internal static Bitmap BackgroundLeftTop => image(15, 100);
        internal static Bitmap BackgroundMiddleMiddle => image(15, 100);
        internal static Bitmap BackgroundRightMiddle => image(15, 100);
        internal static Bitmap BackgroundRightTop => image(15, 100);
        internal static Bitmap BackgroundTopMiddle => image(15, 100);

        // buttons of toolbars, dialogs and grids
        internal static Bitmap OK => image(16, 16);
        /// <summary>
        /// Every image of this group is 16x16 except the three buttonBlank images at its end.
        /// </summary>
        internal static Bitmap Cancel => image(16, 16);
        internal static Bitmap help => image(16, 16);
        internal static Bitmap blank => image(16, 16);
        internal static Bitmap stopSmallBMP => image(16, 16);
        internal static Bitmap yeildSmallBMP => image(16, 16);
        internal static Bitmap ladderSmall => image(16, 16);
        internal static Bitmap FlowSmall => image(16, 16);
        internal static Bitmap tagXandYSame => image(16, 16);
        internal static Bitmap runtimeDebugModeOFF => image(16, 16);
        internal static Bitmap runtimeDebugModeON => image(16, 16);
        internal static Bitmap runtimeTagName => image(16, 16);
        internal static Bitmap runtimeTagValueDec => image(16, 16);
        internal static Bitmap runtimeTagValueHex => image(16, 16);
        /// <summary>
        /// Registers, the four Register types, ui8 and Float all share the 16x16 size.
        /// </summary>
        internal static Bitmap Registers => image(16, 16);
        internal static Bitmap RegisterBit => image(16, 16);
        internal static Bitmap RegisterI16 => image(16, 16);
        internal static Bitmap RegisterI32 => image(16, 16);
        internal static Bitmap RegisterUI16 => image(16, 16);
        internal static Bitmap ui8 => image(16, 16);
        internal static Bitmap Float => image(16, 16);
        /// <summary>
        /// At 90x20 each buttonBlank read allocates 7,200 bytes, and the Down and Hover variants
        /// keep the same size, so swapping among them keeps the same bounds.
        /// </summary>
        internal static Bitmap buttonBlank => image(90, 20);
        internal static Bitmap buttonBlankDown => image(90, 20);
        internal static Bitmap buttonBlankHover => image(90, 20);

        // Find dialog
        internal static Bitmap FindButtonsNext1 => image(93, 23);
        /// <summary>
        /// The Next and Previous images are 93x23, while Replace and ReplaceAll are 95x25, two
        /// pixels larger each way.
        /// </summary>
        internal static Bitmap FindButtonsNext2 => image(93, 23);
        internal static Bitmap FindButtonsNext3 => image(93, 23);
        internal static Bitmap FindButtonsPrevious1 => image(93, 23);
        internal static Bitmap FindButtonsPrevious2 => image(93, 23);
        internal static Bitmap FindButtonsPrevious3 => image(93, 23);
        /// <summary>
        /// Within each stem the numbered variants 1 to 3 share one size, as do the 1 to 4 variants
        /// in the dialog group below.
        /// </summary>
        internal static Bitmap Replace1 => image(95, 25);
        internal static Bitmap Replace2 => image(95, 25);
        internal static Bitmap Replace3 => image(95, 25);
        internal static Bitmap ReplaceAll1 => image(95, 25);
        internal static Bitmap ReplaceAll2 => image(95, 25);
        internal static Bitmap ReplaceAll3 => image(95, 25);

        // hardware configuration (Config, Setup Hardware)
        internal static Bitmap Din_Rail2 => image(577, 29);
        /// <summary>
        /// Din_Rail2, at 577x29, is the widest image of this group and costs 66,932 bytes per read;
        /// UnitForDin and its two numbered variants share 76x59.
        /// </summary>
        internal static Bitmap UnitForDin => image(76, 59);
        internal static Bitmap UnitForDin2 => image(76, 59);
        internal static Bitmap UnitForDin3 => image(76, 59);
        /// <summary>
        /// UnitDelete is square at 19x19, while UnitMove keeps that height and is four pixels wider
        /// at 23x19.
        /// </summary>
        internal static Bitmap UnitDelete1 => image(19, 19);
        internal static Bitmap UnitDelete2 => image(19, 19);
        internal static Bitmap UnitDelete3 => image(19, 19);
        internal static Bitmap UnitMove1 => image(23, 19);
        internal static Bitmap UnitMove2 => image(23, 19);
        internal static Bitmap UnitMove3 => image(23, 19);
        /// <summary>
        /// Comment1 is 62x27, a different size from Comment, 29x26, in the drawing group, so one
        /// name cannot stand in for the other without changing bounds.
        /// </summary>
        internal static Bitmap Comment1 => image(62, 27);
        /// <summary>
        /// arrowSelect is taller than it is wide, 33x41.
        /// </summary>
        internal static Bitmap arrowSelect => image(33, 41);

        // Coil, Counter, Ramp, Shift/Rotate, Drum, Scale and Subroutine dialogs
        internal static Bitmap coilOut1 => image(144, 65);
        /// <summary>
        /// The Out, Reset and Set coil stems each have variants 1 to 4, all twelve at 144x65.
        /// </summary>
        internal static Bitmap coilOut2 => image(144, 65);
        internal static Bitmap coilOut3 => image(144, 65);
        internal static Bitmap coilOut4 => image(144, 65);
        internal static Bitmap coilReset1 => image(144, 65);
        internal static Bitmap coilReset2 => image(144, 65);
        internal static Bitmap coilReset3 => image(144, 65);
        internal static Bitmap coilReset4 => image(144, 65);
        internal static Bitmap coilSet1 => image(144, 65);
        internal static Bitmap coilSet2 => image(144, 65);
        internal static Bitmap coilSet3 => image(144, 65);
        internal static Bitmap coilSet4 => image(144, 65);
        /// <summary>
        /// The counter Down, Up and Stop images are 117x26; with four variants each, that is twelve
        /// images.
        /// </summary>
        internal static Bitmap counterRemixDown1 => image(117, 26);
        internal static Bitmap counterRemixDown2 => image(117, 26);
        internal static Bitmap counterRemixDown3 => image(117, 26);
        internal static Bitmap counterRemixDown4 => image(117, 26);
        internal static Bitmap counterRemixUp1 => image(117, 26);
        internal static Bitmap counterRemixUp2 => image(117, 26);
        internal static Bitmap counterRemixUp3 => image(117, 26);
        internal static Bitmap counterRemixUp4 => image(117, 26);
        internal static Bitmap counterStop1 => image(117, 26);
        internal static Bitmap counterStop2 => image(117, 26);
        internal static Bitmap counterStop3 => image(117, 26);
        internal static Bitmap counterStop4 => image(117, 26);
        /// <summary>
        /// Rise and Fall are narrower at 41x26 but keep the 26-pixel height shared by the counter
        /// images and the ramp images below.
        /// </summary>
        internal static Bitmap counterRise1 => image(41, 26);
        internal static Bitmap counterRise2 => image(41, 26);
        internal static Bitmap counterRise3 => image(41, 26);
        internal static Bitmap counterRise4 => image(41, 26);
        internal static Bitmap counterFall1 => image(41, 26);
        internal static Bitmap counterFall2 => image(41, 26);
        internal static Bitmap counterFall3 => image(41, 26);
        internal static Bitmap counterFall4 => image(41, 26);
        /// <summary>
        /// ramp and rampStop are 94x26, with four variants each.
        /// </summary>
        internal static Bitmap ramp1 => image(94, 26);
        internal static Bitmap ramp2 => image(94, 26);
        internal static Bitmap ramp3 => image(94, 26);
        internal static Bitmap ramp4 => image(94, 26);
        internal static Bitmap rampStop1 => image(94, 26);
        internal static Bitmap rampStop2 => image(94, 26);
        internal static Bitmap rampStop3 => image(94, 26);
        internal static Bitmap rampStop4 => image(94, 26);
        /// <summary>
        /// The shift and rotate variants 1 to 4 are all 220x38.
        /// </summary>
        internal static Bitmap shift1 => image(220, 38);
        internal static Bitmap shift2 => image(220, 38);
        internal static Bitmap shift3 => image(220, 38);
        internal static Bitmap shift4 => image(220, 38);
        internal static Bitmap rotate1 => image(220, 38);
        internal static Bitmap rotate2 => image(220, 38);
        internal static Bitmap rotate3 => image(220, 38);
        internal static Bitmap rotate4 => image(220, 38);
        /// <summary>
        /// The four direction images are 456x106, 48,336 pixels, so each read allocates 193,344
        /// bytes.
        /// </summary>
        internal static Bitmap shiftLeft => image(456, 106);
        internal static Bitmap shiftRight => image(456, 106);
        internal static Bitmap rotateLeft => image(456, 106);
        internal static Bitmap rotateRight => image(456, 106);
        /// <summary>
        /// The three drum images differ: DrumButton is square at 15x15, DrumDurationEvent is 40x85
        /// and DrumKey is 72x87.
        /// </summary>
        internal static Bitmap DrumButton => image(15, 15);
        internal static Bitmap DrumDurationEvent => image(40, 85);
        internal static Bitmap DrumKey => image(72, 87);
        /// <summary>
        /// ScaleComment is 223x58, wider than any coil or counter image.
        /// </summary>
        internal static Bitmap ScaleComment => image(223, 58);
        /// <summary>
        /// SubroutineInstructions and SubCallingItself share 686x344, the largest size in the
        /// class: 235,984 pixels, so each read allocates 943,936 bytes.
        /// </summary>
        internal static Bitmap SubroutineInstructions => image(686, 344);
        internal static Bitmap SubCallingItself => image(686, 344);

        // subroutine parameter arrows (configureInputs, passParamTool)
        internal static Bitmap eSubIn => image(74, 27);
        /// <summary>
        /// All twelve parameter arrows, the six eSub images and the six subroutinePass images,
        /// share 74x27, so the hover, single and fixed forms keep the bounds of the plain ones.
        /// </summary>
        internal static Bitmap eSubInHover => image(74, 27);
        internal static Bitmap eSubInSingle => image(74, 27);
        internal static Bitmap eSubOut => image(74, 27);
        internal static Bitmap eSubOutHover => image(74, 27);
        internal static Bitmap eSubOutSingle => image(74, 27);
        internal static Bitmap subroutinePass_Ref => image(74, 27);
        internal static Bitmap subroutinePass_RefFixed => image(74, 27);
        internal static Bitmap subroutinePass_Ref_ValueHover => image(74, 27);
        internal static Bitmap subroutinePass_Value => image(74, 27);
        internal static Bitmap subroutinePass_ValueFixed => image(74, 27);
        internal static Bitmap subroutinePass_Value_RefHover => image(74, 27);

        // side bars (panelBar, panelToolbar, panelWarning)
        internal static Bitmap bar => image(10, 200);
        /// <summary>
        /// barGrow and barShrink share 10x40, the width of bar with a fifth of its height.
        /// </summary>
        internal static Bitmap barGrow => image(10, 40);
        internal static Bitmap barShrink => image(10, 40);
        /// <summary>
        /// bar is 10x200 and barWarning is 200x10, so the warning strip swaps width and height; its
        /// grow and shrink images do the same, 40x10 against 10x40.
        /// </summary>
        internal static Bitmap barWarning => image(200, 10);
        internal static Bitmap barWarningGrow => image(40, 10);
        internal static Bitmap barWarningShrink => image(40, 10);

        // ladder and flowchart drawing
        internal static Bitmap breakPointButtonOff => image(31, 31);
        /// <summary>
        /// The three breakpoint button images share 31x31, one pixel larger each way than the 30x30
        /// current-rung marker.
        /// </summary>
        internal static Bitmap breakPointButtonOn => image(31, 31);
        internal static Bitmap breakPointButtonOnHover => image(31, 31);
        internal static Bitmap breakPointCurrentRungPosition => image(30, 30);
        /// <summary>
        /// breakPointGreenArrow, at 80x80, is the largest square image in this group.
        /// </summary>
        internal static Bitmap breakPointGreenArrow => image(80, 80);
        internal static Bitmap bulletDark => image(25, 25);
        internal static Bitmap WireButton => image(16, 16);
        internal static Bitmap runtimeRemote => image(15, 15);
        internal static Bitmap Check => image(30, 20);
        internal static Bitmap Comment => image(29, 26);
        internal static Bitmap CommentMouseDown => image(29, 26);
        /// <summary>
        /// TextBubble and TextBubbleScroll share 673x118, 79,414 pixels, so each read allocates
        /// 317,656 bytes.
        /// </summary>
        internal static Bitmap TextBubble => image(673, 118);
        internal static Bitmap TextBubbleScroll => image(673, 118);
        /// <summary>
        /// postIt and postItTransparent share 39x39.
        /// </summary>
        internal static Bitmap postIt => image(39, 39);
        internal static Bitmap postItTransparent => image(39, 39);
        /// <summary>
        /// The three rung tab parts keep one 30-pixel width; top and bottom are 62 high and the
        /// middle is 122, 246 in total.
        /// </summary>
        internal static Bitmap rungTabTop => image(30, 62);
        internal static Bitmap rungTabMiddle => image(30, 122);
        internal static Bitmap rungTabBottom => image(30, 62);
        /// <summary>
        /// The upperSmall parts are all 40 high; left and right are 15 wide and the middle is 100,
        /// 130 across in total.
        /// </summary>
        internal static Bitmap upperLeftSmall => image(15, 40);
        internal static Bitmap upperMiddleSmall => image(100, 40);
        internal static Bitmap upperRightSmall => image(15, 40);
        internal static Bitmap Decision => image(60, 34);
        /// <summary>
        /// The nine images from PEqual to pTimer are 30x30.
        /// </summary>
        internal static Bitmap PEqual => image(30, 30);
        internal static Bitmap PFall => image(30, 30);
        internal static Bitmap PGreater => image(30, 30);
        internal static Bitmap PGreaterEqual => image(30, 30);
        internal static Bitmap PLess => image(30, 30);
        internal static Bitmap PLessEqual => image(30, 30);
        internal static Bitmap PNotEqual => image(30, 30);
        internal static Bitmap PRise => image(30, 30);
        internal static Bitmap pTimer => image(30, 30);
        /// <summary>
        /// The ten pSearchSymbols images are 25x25; they repeat the P names from Equal to Rise, add
        /// Off and On, and have no Timer.
        /// </summary>
        internal static Bitmap pSearchSymbolsEqual => image(25, 25);
        internal static Bitmap pSearchSymbolsFall => image(25, 25);
        internal static Bitmap pSearchSymbolsGreater => image(25, 25);
        internal static Bitmap pSearchSymbolsGreaterEqual => image(25, 25);
        internal static Bitmap pSearchSymbolsLess => image(25, 25);
        internal static Bitmap pSearchSymbolsLessEqual => image(25, 25);
        internal static Bitmap pSearchSymbolsNotEqual => image(25, 25);
        internal static Bitmap pSearchSymbolsOff => image(25, 25);
        internal static Bitmap pSearchSymbolsOn => image(25, 25);
        internal static Bitmap pSearchSymbolsRise => image(25, 25);

        // corner images of the ladder boxes
        internal static Bitmap picCalculator => image(30, 25);
        /// <summary>
        /// The corner images are 30x25, except picLoopBreak and picNext, which are 36x30.
        /// </summary>
        internal static Bitmap picCoil => image(30, 25);
        internal static Bitmap picCopy => image(30, 25);
        internal static Bitmap picCounter => image(30, 25);
        internal static Bitmap picDataLog => image(30, 25);
        internal static Bitmap picDatabase => image(30, 25);
        internal static Bitmap picDrum => image(30, 25);
        internal static Bitmap picEmail => image(30, 25);
        internal static Bitmap picFilter => image(30, 25);
        internal static Bitmap picLoop => image(30, 25);
        /// <summary>
        /// This is one of the two 36x30 exceptions in this group.
        /// </summary>
        internal static Bitmap picLoopBreak => image(36, 30);
        internal static Bitmap picMotion => image(30, 25);
        internal static Bitmap picNetwork => image(30, 25);
        /// <summary>
        /// This is the other 36x30 exception, matching picLoopBreak.
        /// </summary>
        internal static Bitmap picNext => image(36, 30);
        internal static Bitmap picPID => image(30, 25);
        internal static Bitmap picPWM => image(30, 25);
        internal static Bitmap picRamp => image(30, 25);
        internal static Bitmap picReturn => image(30, 25);
        internal static Bitmap picScale => image(30, 25);
        internal static Bitmap picSerialComm => image(30, 25);
        internal static Bitmap picShiftRotate => image(30, 25);
        internal static Bitmap picStatistics => image(30, 25);
        internal static Bitmap picSubroutine => image(30, 25);
        internal static Bitmap picTimer2 => image(30, 25);
        internal static Bitmap picTurnOnOff => image(30, 25);

        // flowchart cell images
        internal static Bitmap FCoil => image(56, 30);
        /// <summary>
        /// Every flowchart cell image, WireShaper at the end included, is 56x30, so FMotionIn and
        /// FMotionOut, like every other pair, share bounds.
        /// </summary>
        internal static Bitmap FCopy => image(56, 30);
        internal static Bitmap FCounter => image(56, 30);
        internal static Bitmap FDatabase => image(56, 30);
        internal static Bitmap FDrum => image(56, 30);
        internal static Bitmap FEmail => image(56, 30);
        internal static Bitmap FFilter => image(56, 30);
        internal static Bitmap FFor => image(56, 30);
        internal static Bitmap FLoopBreak => image(56, 30);
        internal static Bitmap FMath => image(56, 30);
        internal static Bitmap FMotionIn => image(56, 30);
        internal static Bitmap FMotionOut => image(56, 30);
        internal static Bitmap FNetwork => image(56, 30);
        internal static Bitmap FNext => image(56, 30);
        internal static Bitmap FPID => image(56, 30);
        internal static Bitmap FPWM => image(56, 30);
        internal static Bitmap FRamp => image(56, 30);
        internal static Bitmap FReturn => image(56, 30);
        internal static Bitmap FScale => image(56, 30);
        internal static Bitmap FSerialComm => image(56, 30);
        internal static Bitmap FShiftRotate => image(56, 30);
        internal static Bitmap FStatistics => image(56, 30);
        internal static Bitmap FSubroutine => image(56, 30);
        internal static Bitmap FTimer => image(56, 30);
        /// <summary>
        /// WireShaper has the same 56x30 size as the F images above it.
        /// </summary>
        internal static Bitmap WireShaper => image(56, 30);
    }
}

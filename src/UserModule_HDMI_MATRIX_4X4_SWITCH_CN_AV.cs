/*
 * Drives a four-by-four HDMI/HDBT matrix switch over a serial text link. Panel signals become
 * ASCII commands sent on DATA_TX, and replies gathered in DATA_RX become feedback outputs. Each
 * push or change handler finds which array element fired, then calls MYSYSTEMSTATE or
 * MYVOLUMECONTROL to build and send one command. DATA_RX_OnChange splits the buffer on carriage
 * returns and matches each line against known phrases. The handlers, the two repeat waits and the
 * parser share POWER_FLAG, BEEP_FLAG, MUTE_FLAG, VOLUME_KEY_STATE, the saved volumes and the
 * volume feedback. FunctionMain runs after LogosSplusInitialize has built and wired the signals,
 * clears all feedback and queries the device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_HDMI_MATRIX_4X4_SWITCH_CN_AV
{
    /// <summary>
    /// Each instance keeps its own flags, arrays and signals. Every four-wide signal array covers
    /// outputs or ports 1 to 4, and that index is the number written into device commands and read
    /// back from replies.
    /// </summary>
    public class UserModuleClass_HDMI_MATRIX_4X4_SWITCH_CN_AV : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        
        
        /// <summary>
        /// Digital input join numbers. Single signals take 0 to 6. Each four-wide array starts at
        /// its constant and also takes the next three numbers, so volume up uses 7 to 10, mute 11
        /// to 14 and volume down 15 to 18.
        /// </summary>
        const uint SAVE_PRESET__DigitalInput__ = 0;
        const uint RECALL_PRESET__DigitalInput__ = 1;
        const uint CLEAR_PRESET__DigitalInput__ = 2;
        /// <summary>
        /// Analog and serial inputs share one numbering. The preset number is 0 and DATA_RX is 1.
        /// The four-wide arrays then follow in blocks of four from 2 up to 41: audio switch 2 to 5,
        /// coaxial audio 6 to 9, slider 10 to 13, source switch 14 to 17, then the HDMI and HDBT
        /// ARC, stream and scaler blocks.
        /// </summary>
        const uint PRESET_SELECTED__AnalogSerialInput__ = 0;
        const uint SYSTEM_POWER__DigitalInput__ = 3;
        const uint SYSTEM_BEEP__DigitalInput__ = 4;
        const uint SYSTEM_REBOOT__DigitalInput__ = 5;
        const uint SYSTEM_STATUS__DigitalInput__ = 6;
        const uint COAXIAL_VOLUME_UP__DigitalInput__ = 7;
        const uint COAXIAL_VOLUME_MUTE__DigitalInput__ = 11;
        const uint COAXIAL_VOLUME_DOWN__DigitalInput__ = 15;
        const uint HDMI_SIGNALSOURCE_SWITCH__AnalogSerialInput__ = 14;
        const uint HDMI_OUTPUT_ARC__AnalogSerialInput__ = 18;
        const uint HDMI_OUTPUT_STREAM__AnalogSerialInput__ = 22;
        const uint HDMI_OUTPUT_SCALER__AnalogSerialInput__ = 26;
        const uint HDBT_OUTPUT_ARC__AnalogSerialInput__ = 30;
        const uint HDBT_OUTPUT_STREAM__AnalogSerialInput__ = 34;
        const uint HDBT_OUTPUT_SCALER__AnalogSerialInput__ = 38;
        const uint DATA_RX__AnalogSerialInput__ = 1;
        const uint HDMI_HDBT_AUDIO_SWITCH__AnalogSerialInput__ = 2;
        const uint COAXIAL_AUDIO_SWITCH__AnalogSerialInput__ = 6;
        const uint SLIDER_VOLUME_SET__AnalogSerialInput__ = 10;
        /// <summary>
        /// Output join numbers. DATA_TX is serial output 0 and the analog feedback arrays take 1 to
        /// 40 in blocks of four. Digital feedback has power at 0 and beep at 1, then mute 2 to 5,
        /// HDMI input state 6 to 9, HDMI output state 10 to 13 and HDBT output state 14 to 17.
        /// </summary>
        const uint DATA_TX__AnalogSerialOutput__ = 0;
        const uint FB_SYSTEM_POWER__DigitalOutput__ = 0;
        const uint FB_SYSTEM_BEEP__DigitalOutput__ = 1;
        const uint FB_COAXIAL_VOLUME_MUTE__DigitalOutput__ = 2;
        const uint FB_HDMI_INPUT_STATE__DigitalOutput__ = 6;
        const uint FB_HDMI_OUTPUT_STATE__DigitalOutput__ = 10;
        const uint FB_HDBT_OUTPUT_STATE__DigitalOutput__ = 14;
        const uint FB_HDMI_HDBT_AUDIO_SWITCH__AnalogSerialOutput__ = 1;
        const uint FB_COAXIAL_AUDIO_SWITCH__AnalogSerialOutput__ = 5;
        const uint FB_SLIDER_VOLUME_SET__AnalogSerialOutput__ = 9;
        const uint FB_HDMI_SIGNALSOURCE_SWITCH__AnalogSerialOutput__ = 13;
        const uint FB_HDMI_OUTPUT_ARC__AnalogSerialOutput__ = 17;
        const uint FB_HDMI_OUTPUT_STREAM__AnalogSerialOutput__ = 21;
        const uint FB_HDMI_OUTPUT_SCALER__AnalogSerialOutput__ = 25;
        const uint FB_HDBT_OUTPUT_ARC__AnalogSerialOutput__ = 29;
        const uint FB_HDBT_OUTPUT_STREAM__AnalogSerialOutput__ = 33;
        const uint FB_HDBT_OUTPUT_SCALER__AnalogSerialOutput__ = 37;
        
        /// <summary>
        /// The signal objects are created in LogosSplusInitialize, so none of these fields can be
        /// used before it has run. The InOutArray fields are read and written at indexes 1 to 4
        /// only.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput SAVE_PRESET;
        Crestron.Logos.SplusObjects.DigitalInput RECALL_PRESET;
        Crestron.Logos.SplusObjects.DigitalInput CLEAR_PRESET;
        Crestron.Logos.SplusObjects.AnalogInput PRESET_SELECTED;
        Crestron.Logos.SplusObjects.DigitalInput SYSTEM_POWER;
        Crestron.Logos.SplusObjects.DigitalInput SYSTEM_BEEP;
        Crestron.Logos.SplusObjects.DigitalInput SYSTEM_REBOOT;
        Crestron.Logos.SplusObjects.DigitalInput SYSTEM_STATUS;
        /// <summary>
        /// Volume up, mute and down keys, one per coaxial output. Up and down have both push and
        /// release handlers. Mute has only a push handler.
        /// </summary>
        InOutArray<DigitalInput> COAXIAL_VOLUME_UP;
        InOutArray<DigitalInput> COAXIAL_VOLUME_MUTE;
        InOutArray<DigitalInput> COAXIAL_VOLUME_DOWN;
        /// <summary>
        /// Buffered serial input that collects raw device text. It is created with room for 1000
        /// characters, and DATA_RX_OnChange removes complete lines from its front.
        /// </summary>
        Crestron.Logos.SplusObjects.BufferInput DATA_RX;
        /// <summary>
        /// Analog command inputs for outputs 1 to 4. The element index is the output number and the
        /// value is the setting, except for HDMI_SIGNALSOURCE_SWITCH, whose value is the source to
        /// route.
        /// </summary>
        InOutArray<AnalogInput> HDMI_HDBT_AUDIO_SWITCH;
        InOutArray<AnalogInput> COAXIAL_AUDIO_SWITCH;
        InOutArray<AnalogInput> SLIDER_VOLUME_SET;
        InOutArray<AnalogInput> HDMI_SIGNALSOURCE_SWITCH;
        InOutArray<AnalogInput> HDMI_OUTPUT_ARC;
        InOutArray<AnalogInput> HDMI_OUTPUT_STREAM;
        InOutArray<AnalogInput> HDMI_OUTPUT_SCALER;
        InOutArray<AnalogInput> HDBT_OUTPUT_ARC;
        InOutArray<AnalogInput> HDBT_OUTPUT_STREAM;
        InOutArray<AnalogInput> HDBT_OUTPUT_SCALER;
        /// <summary>
        /// All commands leave through this one string output. Each UpdateValue call sends one
        /// complete command string.
        /// </summary>
        Crestron.Logos.SplusObjects.StringOutput DATA_TX;
        /// <summary>
        /// Power and beep feedback follow only the device's replies. They are never set from the
        /// buttons directly.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalOutput FB_SYSTEM_POWER;
        Crestron.Logos.SplusObjects.DigitalOutput FB_SYSTEM_BEEP;
        /// <summary>
        /// Digital feedback for outputs or ports 1 to 4: mute state, and the connect state of HDMI
        /// inputs, HDMI outputs and HDBT outputs as reported by the device.
        /// </summary>
        InOutArray<DigitalOutput> FB_COAXIAL_VOLUME_MUTE;
        InOutArray<DigitalOutput> FB_HDMI_INPUT_STATE;
        InOutArray<DigitalOutput> FB_HDMI_OUTPUT_STATE;
        InOutArray<DigitalOutput> FB_HDBT_OUTPUT_STATE;
        /// <summary>
        /// Analog feedback for outputs 1 to 4. Audio switches carry source codes 0 to 16 and the
        /// slider carries volume 0 to 30. The source switch carries the routed input. ARC and
        /// stream carry 1 for on and 2 for off, and scaler carries 1, 2 or 3, as decoded in
        /// DATA_RX_OnChange.
        /// </summary>
        InOutArray<AnalogOutput> FB_HDMI_HDBT_AUDIO_SWITCH;
        InOutArray<AnalogOutput> FB_COAXIAL_AUDIO_SWITCH;
        InOutArray<AnalogOutput> FB_SLIDER_VOLUME_SET;
        InOutArray<AnalogOutput> FB_HDMI_SIGNALSOURCE_SWITCH;
        InOutArray<AnalogOutput> FB_HDMI_OUTPUT_ARC;
        InOutArray<AnalogOutput> FB_HDMI_OUTPUT_STREAM;
        InOutArray<AnalogOutput> FB_HDMI_OUTPUT_SCALER;
        InOutArray<AnalogOutput> FB_HDBT_OUTPUT_ARC;
        InOutArray<AnalogOutput> FB_HDBT_OUTPUT_STREAM;
        InOutArray<AnalogOutput> FB_HDBT_OUTPUT_SCALER;
        /// <summary>
        /// Last known power state, 0 or 1. The power button toggles it and the device's power reply
        /// sets it. MYSYSTEMSTATE sends a reboot only while it is 1.
        /// </summary>
        ushort POWER_FLAG = 0;
        /// <summary>
        /// Last known beep setting, 0 or 1. The beep button toggles it and beep replies set it.
        /// </summary>
        ushort BEEP_FLAG = 0;
        /// <summary>
        /// 1 while a volume up or down key is held. The repeat loops in both wait callbacks run
        /// until it returns to 0. Releasing either key sets it to 0, and so does MYVOLUMECONTROL
        /// when a level reaches 0 or 30. One value serves all eight up and down keys.
        /// </summary>
        ushort VOLUME_KEY_STATE = 0;
        /// <summary>
        /// Output number of the most recent volume up press. The up repeat loop reads it on every
        /// pass, so it always steps the last up key pressed.
        /// </summary>
        ushort M_VOLUME_UP_NUMBER = 0;
        /// <summary>
        /// Output number of the most recent volume down press. The down repeat loop reads it the
        /// same way.
        /// </summary>
        ushort M_VOLUME_DOWN_NUMBER = 0;
        /// <summary>
        /// Module-wide record of the last mute action, kept for all outputs together. When a volume
        /// reply carries no mute wording, the parser clears an output's mute feedback only while
        /// this flag is 0.
        /// </summary>
        ushort MUTE_FLAG = 0;
        /// <summary>
        /// Source number parsed from a route reply. IN_SELECT_OUT_FEEDBACK copies it into the
        /// source feedback, so it must be set before that call.
        /// </summary>
        ushort INPUTPORT_FB = 0;
        /// <summary>
        /// Output number parsed from a route reply. IN_SELECT_OUT_FEEDBACK uses it to pick which
        /// source feedback element to write.
        /// </summary>
        ushort OUTPUTPORT_FB = 0;
        /// <summary>
        /// Connect states for HDMI inputs, HDMI outputs and HDBT outputs. They are sized 5 so port
        /// numbers 1 to 4 index them directly. DATA_RX_OnChange writes them together with the
        /// matching digital feedback.
        /// </summary>
        ushort [] INPUTCONNECT;
        ushort [] OUTPUTCONNECT;
        ushort [] HDBT_OUTPUTCONNECT;
        /// <summary>
        /// Last volume the device reported for each output, indexed 1 to 4. Only plain volume
        /// replies write it. Unmuting copies it back into the volume feedback.
        /// </summary>
        ushort [] SAVE_VOLUME_VALUE;
        /// <summary>
        /// Callbacks for the two one-shot waits that start the volume up and volume down repeat
        /// loops. Both are created in LogosSplusInitialize before any handler is attached.
        /// </summary>
        private WaitFunction __SPLS_TMPVAR__WAITLABEL_0___Callback;
        private WaitFunction __SPLS_TMPVAR__WAITLABEL_1___Callback;
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Sends six read queries in sequence: status, HDMI ARC, HDMI stream, HDBT ARC, HDBT stream
        /// and coaxial audio. It changes no state itself. The replies come back later through
        /// DATA_RX_OnChange, which turns them into feedback. It runs at startup, on a status press
        /// (MYSYSTEMSTATE type 5), and after the device reports that initialization has finished.
        /// </summary>
        private void GETMYSYSTEMSTATE (  SplusExecutionContext __context__ )
            {
            
            __context__.SourceCodeLine = 359;
            DATA_TX  .UpdateValue ( "r status!\u000D"  ) ; 
            __context__.SourceCodeLine = 360;
            // Delay counts hundredths of a second, so each pause is 0.6 s. The five pauses hold
            // the calling thread for about 3 s before the last query goes out.
            Functions.Delay (  (int) ( 60 ) ) ; 
            __context__.SourceCodeLine = 361;
            DATA_TX  .UpdateValue ( "r hdmi 0 arc!\u000D"  ) ; 
            __context__.SourceCodeLine = 362;
            Functions.Delay (  (int) ( 60 ) ) ; 
            __context__.SourceCodeLine = 363;
            DATA_TX  .UpdateValue ( "r hdmi 0 stream!\u000D"  ) ; 
            __context__.SourceCodeLine = 364;
            Functions.Delay (  (int) ( 60 ) ) ; 
            __context__.SourceCodeLine = 365;
            DATA_TX  .UpdateValue ( "r hdbt 0 arc!\u000D"  ) ; 
            __context__.SourceCodeLine = 366;
            Functions.Delay (  (int) ( 60 ) ) ; 
            __context__.SourceCodeLine = 367;
            DATA_TX  .UpdateValue ( "r hdbt 0 stream!\u000D"  ) ; 
            __context__.SourceCodeLine = 368;
            Functions.Delay (  (int) ( 60 ) ) ; 
            __context__.SourceCodeLine = 369;
            DATA_TX  .UpdateValue ( "r coax_analog out 0 audio!\u000D"  ) ; 
            
            }
            
        /// <summary>
        /// Returns the module to a cleared view. Power and beep feedback and their flags go to 0,
        /// and every analog and digital feedback of outputs 1 to 4 goes to 0. MUTE_FLAG,
        /// SAVE_VOLUME_VALUE and the three connect arrays are left as they are. It runs at startup,
        /// on a line containing "Reboot...", and on a power off reply.
        /// </summary>
        private void RESTORE_SETTING (  SplusExecutionContext __context__ )
            {
            ushort __FN__BEGIN__VALUE = 0;
            ushort __FN__COUNT__VALUE = 0;
            ushort __FN__STEP__VALUE = 0;
            ushort HDMI_OUTPUT_LOOP  = 0;
            
            ushort __FN__FOREND__VALUE = 0; 
            int __FN__FORSTEP__VALUE = 0;
            
            
            __context__.SourceCodeLine = 379;
            FB_SYSTEM_POWER  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 380;
            FB_SYSTEM_BEEP  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 381;
            POWER_FLAG = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 382;
            BEEP_FLAG = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 384;
            // The begin, count and step locals form a counted loop from 1 to 4. The ternary test
            // also allows negative steps, but the step here is 1, so HDMI_OUTPUT_LOOP takes 1, 2,
            // 3 and 4 and then stops at 5.
            __FN__BEGIN__VALUE = (ushort) ( 1 ) ; 
            __FN__COUNT__VALUE = (ushort) ( 4 ) ; 
            __FN__STEP__VALUE = (ushort) ( 1 ) ; 
            __FN__FOREND__VALUE = (ushort) ( __FN__COUNT__VALUE ) ; 
            __FN__FORSTEP__VALUE = (int)( __FN__STEP__VALUE ) ; 
            HDMI_OUTPUT_LOOP  = (ushort)( __FN__BEGIN__VALUE ) ; 
            for( ; (__FN__FORSTEP__VALUE > 0) ? (HDMI_OUTPUT_LOOP  <= __FN__FOREND__VALUE) : (HDMI_OUTPUT_LOOP  >= __FN__FOREND__VALUE) ; HDMI_OUTPUT_LOOP  += (ushort)__FN__FORSTEP__VALUE)
                { 
                __context__.SourceCodeLine = 386;
                // Zeroing the source feedback leaves the route display empty until the device
                // sends a new route reply.
                FB_HDMI_SIGNALSOURCE_SWITCH [ HDMI_OUTPUT_LOOP ]  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 388;
                FB_HDMI_INPUT_STATE [ HDMI_OUTPUT_LOOP ]  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 389;
                FB_HDMI_OUTPUT_STATE [ HDMI_OUTPUT_LOOP ]  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 390;
                FB_HDBT_OUTPUT_STATE [ HDMI_OUTPUT_LOOP ]  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 392;
                FB_COAXIAL_VOLUME_MUTE [ HDMI_OUTPUT_LOOP ]  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 393;
                FB_SLIDER_VOLUME_SET [ HDMI_OUTPUT_LOOP ]  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 395;
                FB_HDMI_OUTPUT_ARC [ HDMI_OUTPUT_LOOP ]  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 396;
                FB_HDMI_OUTPUT_STREAM [ HDMI_OUTPUT_LOOP ]  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 397;
                FB_HDMI_OUTPUT_SCALER [ HDMI_OUTPUT_LOOP ]  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 399;
                FB_HDBT_OUTPUT_ARC [ HDMI_OUTPUT_LOOP ]  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 400;
                FB_HDBT_OUTPUT_STREAM [ HDMI_OUTPUT_LOOP ]  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 401;
                FB_HDBT_OUTPUT_SCALER [ HDMI_OUTPUT_LOOP ]  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 403;
                FB_HDMI_HDBT_AUDIO_SWITCH [ HDMI_OUTPUT_LOOP ]  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 404;
                FB_COAXIAL_AUDIO_SWITCH [ HDMI_OUTPUT_LOOP ]  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 384;
                } 
            
            
            }
            
        /// <summary>
        /// Steps or mutes the coaxial volume of one output (1 to 4) and sends the matching command.
        /// VOLUME_FLAG 1 means up, 2 means down and 3 toggles mute; any other value sends nothing.
        /// The level is kept between 0 and 30.
        /// </summary>
        private void MYVOLUMECONTROL ( SplusExecutionContext __context__, ushort VOLUME_FLAG , ushort OUTPUT_NUMBER ) 
            { 
            CrestronString MYVOLUMECONTROL__cmd__;
            MYVOLUMECONTROL__cmd__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, (int)( 64 ), this );
            
            int __SPLS_TMPVAR__SWITCHVAR__1__;
            
            __context__.SourceCodeLine = 421;
            // Branch 1 is volume up. If the output's mute feedback is on, the press first sends an
            // unmute command and then a level command, so one press can send two strings.
            __SPLS_TMPVAR__SWITCHVAR__1__ = (int)( VOLUME_FLAG) ;
            
                { 
                if ( __SPLS_TMPVAR__SWITCHVAR__1__ == 1 ) 
                    { 
                    __context__.SourceCodeLine = 425;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (FB_COAXIAL_VOLUME_MUTE[ OUTPUT_NUMBER ].Value == 1))  ) ) 
                        { 
                        __context__.SourceCodeLine = 427;
                        // MUTE_FLAG is shared by all outputs, so unmuting any one output clears it
                        // for the volume reply parser as a whole.
                        MUTE_FLAG = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 428;
                        FB_COAXIAL_VOLUME_MUTE [ OUTPUT_NUMBER]  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 429;
                        MakeString ( MYVOLUMECONTROL__cmd__ , "s coax_analog out {0:d} audio mute 0!\r" , (short)OUTPUT_NUMBER) ; 
                        __context__.SourceCodeLine = 430;
                        DATA_TX  .UpdateValue ( MYVOLUMECONTROL__cmd__  ) ; 
                        __context__.SourceCodeLine = 432;
                        // The test uses the current feedback level, not the saved one. At 30 the
                        // level stays 30. At 29 or below, the saved level replaces the feedback.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (FB_SLIDER_VOLUME_SET[ OUTPUT_NUMBER].Value <= 29))  ) ) 
                            { 
                            __context__.SourceCodeLine = 434;
                            // Restores the saved level. For example, if 12 was saved before
                            // muting, up sets 12.
                            FB_SLIDER_VOLUME_SET [ OUTPUT_NUMBER]  .Value = (ushort) ( SAVE_VOLUME_VALUE[ OUTPUT_NUMBER ] ) ; 
                            __context__.SourceCodeLine = 435;
                            MakeString ( MYVOLUMECONTROL__cmd__ , "s coax_analog out {0:d} audio vol {1:d}!\r" , (short)OUTPUT_NUMBER, (short)FB_SLIDER_VOLUME_SET[ OUTPUT_NUMBER].Value) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 439;
                            FB_SLIDER_VOLUME_SET [ OUTPUT_NUMBER]  .Value = (ushort) ( 30 ) ; 
                            __context__.SourceCodeLine = 440;
                            MakeString ( MYVOLUMECONTROL__cmd__ , "s coax_analog out {0:d} audio vol 30!\r" , (short)OUTPUT_NUMBER) ; 
                            }
                        
                        __context__.SourceCodeLine = 442;
                        DATA_TX  .UpdateValue ( MYVOLUMECONTROL__cmd__  ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 446;
                        // Not muted, so the level steps up by one. Example: at 17 on output 2, the
                        // feedback becomes 18 and "s coax_analog out 2 audio vol 18!" is sent. At
                        // 30 the value is held at 30 and the vol 30 command is sent again.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (FB_SLIDER_VOLUME_SET[ OUTPUT_NUMBER].Value <= 29))  ) ) 
                            { 
                            __context__.SourceCodeLine = 448;
                            FB_SLIDER_VOLUME_SET [ OUTPUT_NUMBER]  .Value = (ushort) ( (FB_SLIDER_VOLUME_SET[ OUTPUT_NUMBER].Value + 1) ) ; 
                            __context__.SourceCodeLine = 449;
                            MakeString ( MYVOLUMECONTROL__cmd__ , "s coax_analog out {0:d} audio vol {1:d}!\r" , (short)OUTPUT_NUMBER, (short)FB_SLIDER_VOLUME_SET[ OUTPUT_NUMBER].Value) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 453;
                            FB_SLIDER_VOLUME_SET [ OUTPUT_NUMBER]  .Value = (ushort) ( 30 ) ; 
                            __context__.SourceCodeLine = 454;
                            MakeString ( MYVOLUMECONTROL__cmd__ , "s coax_analog out {0:d} audio vol 30!\r" , (short)OUTPUT_NUMBER) ; 
                            } 
                        
                        __context__.SourceCodeLine = 456;
                        DATA_TX  .UpdateValue ( MYVOLUMECONTROL__cmd__  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 458;
                    } 
                
                else 
                    {
                    // Branch 2 is volume down. It decrements only when the level is at least 1, so
                    // 5 becomes 4. This method never takes the ushort feedback below 0.
                    if ( __SPLS_TMPVAR__SWITCHVAR__1__ == 2 ) 
                        { 
                        __context__.SourceCodeLine = 463;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (FB_SLIDER_VOLUME_SET[ OUTPUT_NUMBER].Value >= 1))  ) ) 
                            { 
                            __context__.SourceCodeLine = 465;
                            FB_SLIDER_VOLUME_SET [ OUTPUT_NUMBER]  .Value = (ushort) ( (FB_SLIDER_VOLUME_SET[ OUTPUT_NUMBER].Value - 1) ) ; 
                            __context__.SourceCodeLine = 466;
                            MakeString ( MYVOLUMECONTROL__cmd__ , "s coax_analog out {0:d} audio vol {1:d}!\r" , (short)OUTPUT_NUMBER, (short)FB_SLIDER_VOLUME_SET[ OUTPUT_NUMBER].Value) ; 
                            } 
                        
                        __context__.SourceCodeLine = 468;
                        DATA_TX  .UpdateValue ( MYVOLUMECONTROL__cmd__  ) ; 
                        __context__.SourceCodeLine = 469;
                        } 
                    
                    else 
                        {
                        // Branch 3 toggles mute from the current feedback. An unmuted output gets
                        // "mute 1". A muted output gets "mute 0", and its volume feedback is reset
                        // to SAVE_VOLUME_VALUE. No separate vol command is built in this branch.
                        if ( __SPLS_TMPVAR__SWITCHVAR__1__ == 3 ) 
                            { 
                            __context__.SourceCodeLine = 474;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (FB_COAXIAL_VOLUME_MUTE[ OUTPUT_NUMBER ].Value == 0))  ) ) 
                                { 
                                __context__.SourceCodeLine = 476;
                                // MUTE_FLAG set to 1 stops later volume replies from clearing mute
                                // feedback until some output is unmuted.
                                MUTE_FLAG = (ushort) ( 1 ) ; 
                                __context__.SourceCodeLine = 477;
                                FB_COAXIAL_VOLUME_MUTE [ OUTPUT_NUMBER]  .Value = (ushort) ( 1 ) ; 
                                __context__.SourceCodeLine = 478;
                                MakeString ( MYVOLUMECONTROL__cmd__ , "s coax_analog out {0:d} audio mute 1!\r" , (short)OUTPUT_NUMBER) ; 
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 482;
                                MUTE_FLAG = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 483;
                                FB_COAXIAL_VOLUME_MUTE [ OUTPUT_NUMBER]  .Value = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 484;
                                FB_SLIDER_VOLUME_SET [ OUTPUT_NUMBER]  .Value = (ushort) ( SAVE_VOLUME_VALUE[ OUTPUT_NUMBER ] ) ; 
                                __context__.SourceCodeLine = 485;
                                MakeString ( MYVOLUMECONTROL__cmd__ , "s coax_analog out {0:d} audio mute 0!\r" , (short)OUTPUT_NUMBER) ; 
                                } 
                            
                            __context__.SourceCodeLine = 487;
                            DATA_TX  .UpdateValue ( MYVOLUMECONTROL__cmd__  ) ; 
                            __context__.SourceCodeLine = 488;
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 490;
                            } 
                        
                        }
                    
                    }
                
                }
            
            __context__.SourceCodeLine = 493;
            // Reaching either end of the range clears VOLUME_KEY_STATE, which ends a running
            // repeat loop after its current pass. Example: holding up from 28 steps to 29, then
            // 30, and the loop then exits. This runs after every branch, including mute.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.BoolToInt ( FB_SLIDER_VOLUME_SET[ OUTPUT_NUMBER ] .Value == 0 )) || Functions.TestForTrue( Functions.BoolToInt ( FB_SLIDER_VOLUME_SET[ OUTPUT_NUMBER ] .Value == 30 ))) ))  ) 
                { 
                __context__.SourceCodeLine = 495;
                VOLUME_KEY_STATE = (ushort) ( 0 ) ; 
                } 
            
            
            }
            
        /// <summary>
        /// Builds one command from a type code and two numbers, sends it on DATA_TX and returns.
        /// Types 1 and 2 send POWER_FLAG or BEEP_FLAG. Type 3 reboots, type 5 runs the status
        /// queries and type 6 routes a source to an output. Types 7 and 16 set a scaler, 8, 9, 14
        /// and 15 set ARC or stream, and 12 and 13 choose an audio source. Any other code, such as
        /// 4, 10 or 11, sends nothing. Outside type 6, INPUT_PORT carries the output number and
        /// OUTPUT_MODE the value.
        /// </summary>
        private void MYSYSTEMSTATE ( SplusExecutionContext __context__, ushort TYPE , ushort INPUT_PORT , ushort OUTPUT_MODE ) 
            { 
            CrestronString MYSYSTEMSTATE__cmd__;
            // The 255-character buffer is reused by whichever branch runs. Each branch sends it at
            // most once.
            MYSYSTEMSTATE__cmd__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, (int)( 255 ), this );
            
            int __SPLS_TMPVAR__SWITCHVAR__2__;
            
            __context__.SourceCodeLine = 509;
            __SPLS_TMPVAR__SWITCHVAR__2__ = (int)( TYPE) ;
            
                { 
                if ( __SPLS_TMPVAR__SWITCHVAR__2__ == 1 ) 
                    { 
                    __context__.SourceCodeLine = 513;
                    // Power and beep commands end in carriage return plus line feed, while the
                    // commands built further down end in carriage return alone. Example:
                    // POWER_FLAG 1 gives "s power 1!" followed by CR LF.
                    MakeString ( MYSYSTEMSTATE__cmd__ , "s power {0:d}!\u000D\u000A" , (short)POWER_FLAG) ; 
                    __context__.SourceCodeLine = 514;
                    DATA_TX  .UpdateValue ( MYSYSTEMSTATE__cmd__  ) ; 
                    __context__.SourceCodeLine = 515;
                    return ; 
                    } 
                
                else 
                    {
                    if ( __SPLS_TMPVAR__SWITCHVAR__2__ == 2 ) 
                        { 
                        __context__.SourceCodeLine = 519;
                        MakeString ( MYSYSTEMSTATE__cmd__ , "s beep {0:d}!\u000D\u000A" , (short)BEEP_FLAG) ; 
                        __context__.SourceCodeLine = 520;
                        DATA_TX  .UpdateValue ( MYSYSTEMSTATE__cmd__  ) ; 
                        __context__.SourceCodeLine = 521;
                        return ; 
                        } 
                    
                    else 
                        {
                        if ( __SPLS_TMPVAR__SWITCHVAR__2__ == 3 ) 
                            { 
                            __context__.SourceCodeLine = 525;
                            // A reboot is sent only while the module believes the device is
                            // powered. With POWER_FLAG at 0 the press returns without output.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (POWER_FLAG == 1))  ) ) 
                                { 
                                __context__.SourceCodeLine = 527;
                                DATA_TX  .UpdateValue ( "s reboot!\u000D\u000A"  ) ; 
                                } 
                            
                            __context__.SourceCodeLine = 529;
                            return ; 
                            } 
                        
                        else 
                            {
                            if ( __SPLS_TMPVAR__SWITCHVAR__2__ == 5 ) 
                                { 
                                __context__.SourceCodeLine = 540;
                                // GETMYSYSTEMSTATE blocks for about 3 s, so the status press
                                // handler is held that long.
                                GETMYSYSTEMSTATE (  __context__  ) ; 
                                __context__.SourceCodeLine = 541;
                                return ; 
                                } 
                            
                            else 
                                {
                                if ( __SPLS_TMPVAR__SWITCHVAR__2__ == 6 ) 
                                    { 
                                    __context__.SourceCodeLine = 545;
                                    // Video route command: source INPUT_PORT shown on output OUTPUT_MODE.
                                    MakeString ( MYSYSTEMSTATE__cmd__ , "s in {0:d} av out {1:d}!\r" , (short)INPUT_PORT, (short)OUTPUT_MODE) ; 
                                    __context__.SourceCodeLine = 546;
                                    DATA_TX  .UpdateValue ( MYSYSTEMSTATE__cmd__  ) ; 
                                    __context__.SourceCodeLine = 547;
                                    return ; 
                                    } 
                                
                                else 
                                    {
                                    if ( __SPLS_TMPVAR__SWITCHVAR__2__ == 7 ) 
                                        { 
                                        __context__.SourceCodeLine = 551;
                                        // The scaler value is passed through unchanged. Replies
                                        // decode 1 as bypass, 2 as 4k to 1080p and 3 as auto, so
                                        // panels that send those numbers match the feedback.
                                        // Example: output 4, value 3 gives "s hdmi 4 scaler 3!".
                                        MakeString ( MYSYSTEMSTATE__cmd__ , "s hdmi {0:d} scaler {1:d}!\r" , (short)INPUT_PORT, (short)OUTPUT_MODE) ; 
                                        __context__.SourceCodeLine = 552;
                                        DATA_TX  .UpdateValue ( MYSYSTEMSTATE__cmd__  ) ; 
                                        __context__.SourceCodeLine = 553;
                                        return ; 
                                        } 
                                    
                                    else 
                                        {
                                        if ( __SPLS_TMPVAR__SWITCHVAR__2__ == 8 ) 
                                            { 
                                            __context__.SourceCodeLine = 557;
                                            // For ARC, only 1 is sent as 1. Any other value,
                                            // including the 2 that the reply parser uses for off,
                                            // is sent as 0. Example: HDMI_OUTPUT_ARC[3] set to 2
                                            // gives "s hdmi 3 arc 0!".
                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (OUTPUT_MODE == 1))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 558;
                                                MakeString ( MYSYSTEMSTATE__cmd__ , "s hdmi {0:d} arc {1:d}!\r" , (short)INPUT_PORT, (short)OUTPUT_MODE) ; 
                                                } 
                                            
                                            else 
                                                {
                                                __context__.SourceCodeLine = 560;
                                                MakeString ( MYSYSTEMSTATE__cmd__ , "s hdmi {0:d} arc {1:d}!\r" , (short)INPUT_PORT, (short)0) ; 
                                                }
                                            
                                            __context__.SourceCodeLine = 561;
                                            DATA_TX  .UpdateValue ( MYSYSTEMSTATE__cmd__  ) ; 
                                            __context__.SourceCodeLine = 562;
                                            return ; 
                                            } 
                                        
                                        else 
                                            {
                                            if ( __SPLS_TMPVAR__SWITCHVAR__2__ == 9 ) 
                                                { 
                                                __context__.SourceCodeLine = 566;
                                                // Stream follows the same rule as ARC: 1 is sent as
                                                // 1 and any other value as 0. Example: output 1,
                                                // value 2 gives "s hdmi 1 stream 0!".
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (OUTPUT_MODE == 1))  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 567;
                                                    MakeString ( MYSYSTEMSTATE__cmd__ , "s hdmi {0:d} stream {1:d}!\r" , (short)INPUT_PORT, (short)OUTPUT_MODE) ; 
                                                    } 
                                                
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 569;
                                                    MakeString ( MYSYSTEMSTATE__cmd__ , "s hdmi {0:d} stream {1:d}!\r" , (short)INPUT_PORT, (short)0) ; 
                                                    }
                                                
                                                __context__.SourceCodeLine = 570;
                                                DATA_TX  .UpdateValue ( MYSYSTEMSTATE__cmd__  ) ; 
                                                __context__.SourceCodeLine = 571;
                                                return ; 
                                                } 
                                            
                                            else 
                                                {
                                                if ( __SPLS_TMPVAR__SWITCHVAR__2__ == 12 ) 
                                                    { 
                                                    __context__.SourceCodeLine = 590;
                                                    // Sets the audio source of an HDMI/HDBT output, with
                                                    // the value passed through unchanged. Example:
                                                    // output 2, value 6 gives "s out 2 audio from 6!".
                                                    MakeString ( MYSYSTEMSTATE__cmd__ , "s out {0:d} audio from {1:d}!\r" , (short)INPUT_PORT, (short)OUTPUT_MODE) ; 
                                                    __context__.SourceCodeLine = 591;
                                                    DATA_TX  .UpdateValue ( MYSYSTEMSTATE__cmd__  ) ; 
                                                    __context__.SourceCodeLine = 592;
                                                    return ; 
                                                    } 
                                                
                                                else 
                                                    {
                                                    if ( __SPLS_TMPVAR__SWITCHVAR__2__ == 13 ) 
                                                        { 
                                                        __context__.SourceCodeLine = 596;
                                                        // Same pattern for the coaxial and analog audio
                                                        // output. Example: output 1, value 9 gives "s
                                                        // coax_analog out 1 audio from 9!".
                                                        MakeString ( MYSYSTEMSTATE__cmd__ , "s coax_analog out {0:d} audio from {1:d}!\r" , (short)INPUT_PORT, (short)OUTPUT_MODE) ; 
                                                        __context__.SourceCodeLine = 597;
                                                        DATA_TX  .UpdateValue ( MYSYSTEMSTATE__cmd__  ) ; 
                                                        __context__.SourceCodeLine = 598;
                                                        return ; 
                                                        } 
                                                    
                                                    else 
                                                        {
                                                        if ( __SPLS_TMPVAR__SWITCHVAR__2__ == 14 ) 
                                                            { 
                                                            __context__.SourceCodeLine = 602;
                                                            // HDBT ARC uses the same 1-only mapping as HDMI ARC.
                                                            // Example: value 2 on output 2 gives "s hdbt 2 arc
                                                            // 0!".
                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (OUTPUT_MODE == 1))  ) ) 
                                                                { 
                                                                __context__.SourceCodeLine = 603;
                                                                MakeString ( MYSYSTEMSTATE__cmd__ , "s hdbt {0:d} arc {1:d}!\r" , (short)INPUT_PORT, (short)OUTPUT_MODE) ; 
                                                                } 
                                                            
                                                            else 
                                                                {
                                                                __context__.SourceCodeLine = 605;
                                                                MakeString ( MYSYSTEMSTATE__cmd__ , "s hdbt {0:d} arc {1:d}!\r" , (short)INPUT_PORT, (short)0) ; 
                                                                }
                                                            
                                                            __context__.SourceCodeLine = 606;
                                                            DATA_TX  .UpdateValue ( MYSYSTEMSTATE__cmd__  ) ; 
                                                            __context__.SourceCodeLine = 607;
                                                            return ; 
                                                            } 
                                                        
                                                        else 
                                                            {
                                                            if ( __SPLS_TMPVAR__SWITCHVAR__2__ == 15 ) 
                                                                { 
                                                                __context__.SourceCodeLine = 611;
                                                                // HDBT stream also sends 1 only for 1 and 0 for
                                                                // anything else.
                                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (OUTPUT_MODE == 1))  ) ) 
                                                                    { 
                                                                    __context__.SourceCodeLine = 612;
                                                                    MakeString ( MYSYSTEMSTATE__cmd__ , "s hdbt {0:d} stream {1:d}!\r" , (short)INPUT_PORT, (short)OUTPUT_MODE) ; 
                                                                    } 
                                                                
                                                                else 
                                                                    {
                                                                    __context__.SourceCodeLine = 614;
                                                                    MakeString ( MYSYSTEMSTATE__cmd__ , "s hdbt {0:d} stream {1:d}!\r" , (short)INPUT_PORT, (short)0) ; 
                                                                    }
                                                                
                                                                __context__.SourceCodeLine = 615;
                                                                DATA_TX  .UpdateValue ( MYSYSTEMSTATE__cmd__  ) ; 
                                                                __context__.SourceCodeLine = 616;
                                                                return ; 
                                                                } 
                                                            
                                                            else 
                                                                {
                                                                if ( __SPLS_TMPVAR__SWITCHVAR__2__ == 16 ) 
                                                                    { 
                                                                    __context__.SourceCodeLine = 620;
                                                                    // HDBT scaler passes its value through unchanged,
                                                                    // like the HDMI scaler.
                                                                    MakeString ( MYSYSTEMSTATE__cmd__ , "s hdbt {0:d} scaler {1:d}!\r" , (short)INPUT_PORT, (short)OUTPUT_MODE) ; 
                                                                    __context__.SourceCodeLine = 621;
                                                                    DATA_TX  .UpdateValue ( MYSYSTEMSTATE__cmd__  ) ; 
                                                                    __context__.SourceCodeLine = 622;
                                                                    return ; 
                                                                    } 
                                                                
                                                                else 
                                                                    {
                                                                    __context__.SourceCodeLine = 624;
                                                                    return ; 
                                                                    }
                                                                
                                                                }
                                                            
                                                            }
                                                        
                                                        }
                                                    
                                                    }
                                                
                                                }
                                            
                                            }
                                        
                                        }
                                    
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    }
                
                }
            
            }
            
        /// <summary>
        /// Copies INPUTPORT_FB onto the video route feedback of output OUTPUTPORT_FB. Outputs
        /// outside 1 to 4 are ignored.
        /// </summary>
        private void IN_SELECT_OUT_FEEDBACK (  SplusExecutionContext __context__ )
            {
            int __SPLS_TMPVAR__SWITCHVAR__3__;
            
            __context__.SourceCodeLine = 633;
            // The output number selects which element is written. The source number is copied as
            // it stands, so the caller has already limited it to 1 to 4.
            __SPLS_TMPVAR__SWITCHVAR__3__ = (int)( OUTPUTPORT_FB) ;
            
                { 
                if ( __SPLS_TMPVAR__SWITCHVAR__3__ == 1 ) 
                    { 
                    __context__.SourceCodeLine = 635;
                    FB_HDMI_SIGNALSOURCE_SWITCH [ 1]  .Value = (ushort) ( INPUTPORT_FB ) ; 
                    __context__.SourceCodeLine = 635;
                    }
                
                else 
                    {
                    if ( __SPLS_TMPVAR__SWITCHVAR__3__ == 2 ) 
                        { 
                        __context__.SourceCodeLine = 637;
                        FB_HDMI_SIGNALSOURCE_SWITCH [ 2]  .Value = (ushort) ( INPUTPORT_FB ) ; 
                        __context__.SourceCodeLine = 637;
                        }
                    
                    else 
                        {
                        if ( __SPLS_TMPVAR__SWITCHVAR__3__ == 3 ) 
                            { 
                            __context__.SourceCodeLine = 639;
                            FB_HDMI_SIGNALSOURCE_SWITCH [ 3]  .Value = (ushort) ( INPUTPORT_FB ) ; 
                            __context__.SourceCodeLine = 639;
                            }
                        
                        else 
                            {
                            if ( __SPLS_TMPVAR__SWITCHVAR__3__ == 4 ) 
                                { 
                                __context__.SourceCodeLine = 641;
                                FB_HDMI_SIGNALSOURCE_SWITCH [ 4]  .Value = (ushort) ( INPUTPORT_FB ) ; 
                                __context__.SourceCodeLine = 641;
                                }
                            
                            }
                        
                        }
                    
                    }
                
                }
            
            }
            
        object SAVE_PRESET_OnPush_0 ( Object __EventInfo__ )
            
            { 
            // Every handler below uses the same frame. It starts an execution context from the
            // event, runs its body in try, reports exceptions through ObjectCatchHandler, always
            // finishes through ObjectFinallyHandler, and returns this.
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                CrestronString PRESET_NUMBER;
                PRESET_NUMBER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 25, this );
                
                __context__.SourceCodeLine = 678;
                // The selected preset number becomes decimal text. Example: PRESET_SELECTED at 3
                // sends "s save preset 3!". The preset strings end in "!" with no carriage return
                // appended.
                MakeString ( PRESET_NUMBER , "{0:d}" , PRESET_SELECTED  .UshortValue) ; 
                __context__.SourceCodeLine = 679;
                DATA_TX  .UpdateValue ( "s save preset " + PRESET_NUMBER + "!"  ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
        object RECALL_PRESET_OnPush_1 ( Object __EventInfo__ )
            
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                CrestronString PRESET_NUMBER;
                PRESET_NUMBER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 25, this );
                
                __context__.SourceCodeLine = 689;
                // Recall works like save with a different verb. Preset 5 gives "s recall preset
                // 5!".
                MakeString ( PRESET_NUMBER , "{0:d}" , PRESET_SELECTED  .UshortValue) ; 
                __context__.SourceCodeLine = 690;
                DATA_TX  .UpdateValue ( "s recall preset " + PRESET_NUMBER + "!"  ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
        object CLEAR_PRESET_OnPush_2 ( Object __EventInfo__ )
            
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                CrestronString PRESET_NUMBER;
                PRESET_NUMBER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 25, this );
                
                __context__.SourceCodeLine = 701;
                // Clear uses the same preset number input. Preset 2 gives "s clear preset 2!".
                MakeString ( PRESET_NUMBER , "{0:d}" , PRESET_SELECTED  .UshortValue) ; 
                __context__.SourceCodeLine = 702;
                DATA_TX  .UpdateValue ( "s clear preset " + PRESET_NUMBER + "!"  ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
        object SYSTEM_POWER_OnPush_3 ( Object __EventInfo__ )
            
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 709;
                // Toggles POWER_FLAG locally, pauses 0.1 s and sends the new value through
                // MYSYSTEMSTATE type 1. FB_SYSTEM_POWER is not set here; it changes only when the
                // device's power reply arrives. Example: flag 0, a press makes it 1 and sends "s
                // power 1!".
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (POWER_FLAG == 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 711;
                    POWER_FLAG = (ushort) ( 1 ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 715;
                    POWER_FLAG = (ushort) ( 0 ) ; 
                    } 
                
                __context__.SourceCodeLine = 717;
                Functions.Delay (  (int) ( 10 ) ) ; 
                __context__.SourceCodeLine = 718;
                MYSYSTEMSTATE (  __context__ , (ushort)( 1 ), (ushort)( 0 ), (ushort)( 0 )) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
        object SYSTEM_BEEP_OnPush_4 ( Object __EventInfo__ )
            
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 723;
                // Toggles BEEP_FLAG and, after 0.1 s, sends it through type 2. FB_SYSTEM_BEEP
                // follows later from the beep reply. Example: flag 1, a press sends "s beep 0!".
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (BEEP_FLAG == 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 725;
                    BEEP_FLAG = (ushort) ( 1 ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 729;
                    BEEP_FLAG = (ushort) ( 0 ) ; 
                    } 
                
                __context__.SourceCodeLine = 731;
                Functions.Delay (  (int) ( 10 ) ) ; 
                __context__.SourceCodeLine = 732;
                MYSYSTEMSTATE (  __context__ , (ushort)( 2 ), (ushort)( 0 ), (ushort)( 0 )) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
        object SYSTEM_REBOOT_OnPush_5 ( Object __EventInfo__ )
            
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 735;
                // Type 3 is a reboot. Nothing is sent while POWER_FLAG is 0.
                MYSYSTEMSTATE (  __context__ , (ushort)( 3 ), (ushort)( 0 ), (ushort)( 0 )) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
        object SYSTEM_STATUS_OnPush_6 ( Object __EventInfo__ )
            
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 737;
                // Type 5 runs GETMYSYSTEMSTATE, which holds this handler for about 3 s while the
                // six queries go out.
                MYSYSTEMSTATE (  __context__ , (ushort)( 5 ), (ushort)( 0 ), (ushort)( 0 )) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
        object COAXIAL_VOLUME_UP_OnPush_7 ( Object __EventInfo__ )
            
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort OUTPUT_INDEX = 0;
                
                __context__.SourceCodeLine = 760;
                // GetLastModifiedArrayIndex gives the element that fired, 1 to 4. The same index
                // selects the feedback element and the output number sent to the device.
                OUTPUT_INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 761;
                // Storing the index lets the wait callback, which receives no event data, know
                // which output to keep stepping.
                M_VOLUME_UP_NUMBER = (ushort) ( OUTPUT_INDEX ) ; 
                __context__.SourceCodeLine = 762;
                // At 30 the press does nothing: no step, no flag and no wait. Below 30 it steps
                // once at once, then arms a one-shot wait of 100 hundredths, or 1 s. A release
                // within that second cancels the wait, so a tap gives exactly one step.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (FB_SLIDER_VOLUME_SET[ OUTPUT_INDEX ].Value < 30))  ) ) 
                    { 
                    __context__.SourceCodeLine = 764;
                    MYVOLUMECONTROL (  __context__ , (ushort)( 1 ), (ushort)( OUTPUT_INDEX )) ; 
                    __context__.SourceCodeLine = 765;
                    // The flag is set after the first step. A press at 29 therefore steps to 30,
                    // clears the flag inside MYVOLUMECONTROL, then sets it again here. If the key
                    // is held past one second, the loop sends vol 30 once more and stops.
                    VOLUME_KEY_STATE = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 766;
                    CreateWait ( "__SPLS_TMPVAR__WAITLABEL_0__" , 100 , __SPLS_TMPVAR__WAITLABEL_0___Callback ) ;
                    } 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
        /// <summary>
        /// Runs one second into a held up press. It steps the last pressed output, waits 0.2 s, and
        /// repeats until VOLUME_KEY_STATE is 0. Holding at 10 gives about five steps a second, 11,
        /// 12, 13 and so on, until release or 30. Because it is a do-while, at least one step
        /// happens once the callback starts.
        /// </summary>
        public void __SPLS_TMPVAR__WAITLABEL_0___CallbackFn( object stateInfo )
        {
        
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                // The wait takes itself off the module's wait list before looping. From then on
                // the loop ends through VOLUME_KEY_STATE, which the release handlers and the range
                // check in MYVOLUMECONTROL clear.
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 768;
                do 
                    { 
                    __context__.SourceCodeLine = 770;
                    MYVOLUMECONTROL (  __context__ , (ushort)( 1 ), (ushort)( M_VOLUME_UP_NUMBER )) ; 
                    __context__.SourceCodeLine = 771;
                    // 20 hundredths of a second between steps sets the repeat rate. The loop holds
                    // this thread until it ends.
                    Functions.Delay (  (int) ( 20 ) ) ; 
                    } 
                while (false == ( Functions.TestForTrue  ( Functions.BoolToInt (VOLUME_KEY_STATE == 0)) ));
                
            }
            catch(Exception __LocalException__) { ObjectCatchHandler(__LocalException__); }
            finally { ObjectFinallyHandler(); }
        }
        
        object COAXIAL_VOLUME_MUTE_OnPush_8 ( Object __EventInfo__ )
            
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort OUTPUT_INDEX = 0;
                
                __context__.SourceCodeLine = 780;
                // Type 3 toggles mute for the pressed output only. The mute keys have no hold or
                // repeat behaviour.
                OUTPUT_INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 781;
                MYVOLUMECONTROL (  __context__ , (ushort)( 3 ), (ushort)( OUTPUT_INDEX )) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
        /// <summary>
        /// Volume down works like volume up. At 0 a press sends nothing and starts no repeat.
        /// </summary>
        object COAXIAL_VOLUME_DOWN_OnPush_9 ( Object __EventInfo__ )
            
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort OUTPUT_INDEX = 0;
                
                __context__.SourceCodeLine = 790;
                OUTPUT_INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 791;
                // Kept for the down repeat loop, which reads it on every pass. The last down key
                // pressed is the one that repeats.
                M_VOLUME_DOWN_NUMBER = (ushort) ( OUTPUT_INDEX ) ; 
                __context__.SourceCodeLine = 792;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (FB_SLIDER_VOLUME_SET[ OUTPUT_INDEX ].Value > 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 794;
                    MYVOLUMECONTROL (  __context__ , (ushort)( 2 ), (ushort)( OUTPUT_INDEX )) ; 
                    __context__.SourceCodeLine = 795;
                    VOLUME_KEY_STATE = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 796;
                    CreateWait ( "__SPLS_TMPVAR__WAITLABEL_1__" , 100 , __SPLS_TMPVAR__WAITLABEL_1___Callback ) ;
                    } 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
        /// <summary>
        /// Runs one second into a held down press and steps the last pressed output down every 0.2
        /// s. It stops when VOLUME_KEY_STATE is 0, which a release or reaching 0 causes. Example:
        /// held at 6, the level goes 5, 4, 3, 2, 1, 0, then the loop exits.
        /// </summary>
        public void __SPLS_TMPVAR__WAITLABEL_1___CallbackFn( object stateInfo )
        {
        
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 798;
                do 
                    { 
                    __context__.SourceCodeLine = 800;
                    MYVOLUMECONTROL (  __context__ , (ushort)( 2 ), (ushort)( M_VOLUME_DOWN_NUMBER )) ; 
                    __context__.SourceCodeLine = 801;
                    Functions.Delay (  (int) ( 20 ) ) ; 
                    } 
                while (false == ( Functions.TestForTrue  ( Functions.BoolToInt (VOLUME_KEY_STATE == 0)) ));
                
            }
            catch(Exception __LocalException__) { ObjectCatchHandler(__LocalException__); }
            finally { ObjectFinallyHandler(); }
        }
        
        object COAXIAL_VOLUME_UP_OnRelease_10 ( Object __EventInfo__ )
            
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 810;
                // Clearing the shared flag ends any running up or down loop after its current
                // pass. Releasing one output's key also stops a loop started by another key.
                VOLUME_KEY_STATE = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 811;
                // Cancels any wait still pending, so a release within the first second stops
                // repeats before they begin. CancelAllWait applies to both wait labels, not only
                // the one this key started.
                CancelAllWait ( ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
        object COAXIAL_VOLUME_DOWN_OnRelease_11 ( Object __EventInfo__ )
            
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 815;
                // Down release mirrors up release: the shared flag is cleared and all pending
                // waits are cancelled.
                VOLUME_KEY_STATE = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 816;
                CancelAllWait ( ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
        object HDMI_SIGNALSOURCE_SWITCH_OnChange_12 ( Object __EventInfo__ )
            
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort OUTPUT_INDEX = 0;
                
                __context__.SourceCodeLine = 824;
                OUTPUT_INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 825;
                // The changed element's index is the output and its value is the source, sent as
                // type 6. Example: HDMI_SIGNALSOURCE_SWITCH[3] set to 2 sends "s in 2 av out 3!".
                // The source feedback is set later from the device's route reply, not here.
                MYSYSTEMSTATE (  __context__ , (ushort)( 6 ), (ushort)( HDMI_SIGNALSOURCE_SWITCH[ OUTPUT_INDEX ] .UshortValue ), (ushort)( OUTPUT_INDEX )) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
        object HDMI_OUTPUT_ARC_OnChange_13 ( Object __EventInfo__ )
            
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort OUTPUT_INDEX = 0;
                
                __context__.SourceCodeLine = 832;
                OUTPUT_INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 833;
                // Index is the HDMI output and value 1 turns ARC on. Other values go out as 0, as
                // type 8 shows.
                MYSYSTEMSTATE (  __context__ , (ushort)( 8 ), (ushort)( OUTPUT_INDEX ), (ushort)( HDMI_OUTPUT_ARC[ OUTPUT_INDEX ] .UshortValue )) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
        object HDMI_OUTPUT_STREAM_OnChange_14 ( Object __EventInfo__ )
            
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort OUTPUT_INDEX = 0;
                
                __context__.SourceCodeLine = 839;
                OUTPUT_INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 840;
                // Index is the HDMI output. Type 9 sends stream 1 only for a value of 1, otherwise
                // 0.
                MYSYSTEMSTATE (  __context__ , (ushort)( 9 ), (ushort)( OUTPUT_INDEX ), (ushort)( HDMI_OUTPUT_STREAM[ OUTPUT_INDEX ] .UshortValue )) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
        object HDMI_OUTPUT_SCALER_OnChange_15 ( Object __EventInfo__ )
            
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort OUTPUT_INDEX = 0;
                
                __context__.SourceCodeLine = 846;
                OUTPUT_INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 847;
                // Type 7 passes the scaler value through unchanged for this HDMI output.
                MYSYSTEMSTATE (  __context__ , (ushort)( 7 ), (ushort)( OUTPUT_INDEX ), (ushort)( HDMI_OUTPUT_SCALER[ OUTPUT_INDEX ] .UshortValue )) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
        object HDBT_OUTPUT_ARC_OnChange_16 ( Object __EventInfo__ )
            
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort OUTPUT_INDEX = 0;
                
                __context__.SourceCodeLine = 854;
                OUTPUT_INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 855;
                // HDBT ARC follows the HDMI ARC rules through type 14.
                MYSYSTEMSTATE (  __context__ , (ushort)( 14 ), (ushort)( OUTPUT_INDEX ), (ushort)( HDBT_OUTPUT_ARC[ OUTPUT_INDEX ] .UshortValue )) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
        object HDBT_OUTPUT_STREAM_OnChange_17 ( Object __EventInfo__ )
            
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort OUTPUT_INDEX = 0;
                
                __context__.SourceCodeLine = 860;
                OUTPUT_INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 861;
                // HDBT stream follows the HDMI stream rules through type 15.
                MYSYSTEMSTATE (  __context__ , (ushort)( 15 ), (ushort)( OUTPUT_INDEX ), (ushort)( HDBT_OUTPUT_STREAM[ OUTPUT_INDEX ] .UshortValue )) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
        object HDBT_OUTPUT_SCALER_OnChange_18 ( Object __EventInfo__ )
            
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort OUTPUT_INDEX = 0;
                
                __context__.SourceCodeLine = 867;
                OUTPUT_INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 868;
                // Type 16 passes the HDBT scaler value through unchanged.
                MYSYSTEMSTATE (  __context__ , (ushort)( 16 ), (ushort)( OUTPUT_INDEX ), (ushort)( HDBT_OUTPUT_SCALER[ OUTPUT_INDEX ] .UshortValue )) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
        object HDMI_HDBT_AUDIO_SWITCH_OnChange_19 ( Object __EventInfo__ )
            
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort OUTPUT_INDEX = 0;
                
                __context__.SourceCodeLine = 883;
                OUTPUT_INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 884;
                // Type 12 sets the HDMI/HDBT audio source of this output to the raw value.
                // Example: output 4, value 12 gives "s out 4 audio from 12!".
                MYSYSTEMSTATE (  __context__ , (ushort)( 12 ), (ushort)( OUTPUT_INDEX ), (ushort)( HDMI_HDBT_AUDIO_SWITCH[ OUTPUT_INDEX ] .UshortValue )) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
        object COAXIAL_AUDIO_SWITCH_OnChange_20 ( Object __EventInfo__ )
            
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort OUTPUT_INDEX = 0;
                
                __context__.SourceCodeLine = 898;
                OUTPUT_INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 899;
                // Type 13 sets the coaxial/analog audio source of this output to the raw value.
                MYSYSTEMSTATE (  __context__ , (ushort)( 13 ), (ushort)( OUTPUT_INDEX ), (ushort)( COAXIAL_AUDIO_SWITCH[ OUTPUT_INDEX ] .UshortValue )) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
        object SLIDER_VOLUME_SET_OnChange_21 ( Object __EventInfo__ )
            
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort OUTPUT_INDEX = 0;
                CrestronString VOLUME_CMD;
                VOLUME_CMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );
                
                __context__.SourceCodeLine = 908;
                OUTPUT_INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 909;
                // Copies the slider into the feedback at once. It sends a vol command only when
                // the output is not muted, so a slider moved while muted changes the feedback and
                // sends nothing. SAVE_VOLUME_VALUE is not changed here; only device replies write
                // it. Example: output 1, slider 20, unmuted sends "s coax_analog out 1 audio vol
                // 20!".
                FB_SLIDER_VOLUME_SET [ OUTPUT_INDEX]  .Value = (ushort) ( SLIDER_VOLUME_SET[ OUTPUT_INDEX ] .UshortValue ) ; 
                __context__.SourceCodeLine = 910;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (FB_COAXIAL_VOLUME_MUTE[ OUTPUT_INDEX ].Value == 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 912;
                    MakeString ( VOLUME_CMD , "s coax_analog out {0:d} audio vol {1:d}!\r" , (short)OUTPUT_INDEX, (short)FB_SLIDER_VOLUME_SET[ OUTPUT_INDEX].Value) ; 
                    __context__.SourceCodeLine = 913;
                    DATA_TX  .UpdateValue ( VOLUME_CMD  ) ; 
                    } 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
        /// <summary>
        /// Consumes DATA_RX one carriage-return line at a time and turns each line into flags and
        /// feedback. Each line passes three stages in order: an else-if chain for power, beep,
        /// connect, route and audio-source replies; then separate HDMI output and HDBT output
        /// checks for scaler, ARC and stream; then a volume and mute check. Parsing relies on
        /// Remove, which cuts text up to and including the match off the front of RX_LINE.
        /// </summary>
        object DATA_RX_OnChange_22 ( Object __EventInfo__ )
            
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                CrestronString RX_LINE;
                RX_LINE  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 512, this );
                CrestronString TEMP_STRING;
                TEMP_STRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 512, this );
                ushort [] AUDIO_SOURCE;
                // Scratch storage for the source digit of each audio reply kind: index 0 for hdmi
                // input, 1 for hdmi out, 2 for hdbt out and 3 for embed audio. It is local, so
                // nothing carries over between events.
                AUDIO_SOURCE  = new ushort[ 4 ];
                CrestronString MUTE_STRING;
                MUTE_STRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
                CrestronString VOLUME_STRING;
                VOLUME_STRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
                ushort PORT_NUMBER = 0;
                ushort OUTPUT_NUMBER = 0;
                ushort VOLUME_VALUE = 0;
                
                __context__.SourceCodeLine = 943;
                // Text without a carriage return stays in DATA_RX until a later change event
                // completes the line.
                while ( Functions.TestForTrue  ( Functions.FindNoCase( "\u000D" , DATA_RX ) ) ) 
                    { 
                    __context__.SourceCodeLine = 946;
                    // RX_LINE gets everything through the first carriage return, CR included.
                    // DATA_RX then holds only the later text, so the loop ends once no complete
                    // line remains.
                    RX_LINE  .UpdateValue ( Functions.Remove ( "\u000D" , DATA_RX )  ) ; 
                    __context__.SourceCodeLine = 949;
                    // After the device reports that initialization has finished, the handler waits
                    // 13 s (Delay of 1300) and then re-queries the status. It holds this thread
                    // for that time plus about 3 s of queries, while new text collects in DATA_RX.
                    if ( Functions.TestForTrue  ( Functions.FindNoCase( "Initialization Finished" , RX_LINE ) ) ) 
                        { 
                        __context__.SourceCodeLine = 951;
                        Functions.Delay (  (int) ( 1300 ) ) ; 
                        __context__.SourceCodeLine = 952;
                        GETMYSYSTEMSTATE (  __context__  ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 955;
                    // A reboot notice clears all feedback and the power and beep flags, then
                    // pauses 0.5 s. The lines after the reboot then rebuild the state.
                    if ( Functions.TestForTrue  ( Functions.FindNoCase( "Reboot..." , RX_LINE ) ) ) 
                        { 
                        __context__.SourceCodeLine = 957;
                        RESTORE_SETTING (  __context__  ) ; 
                        __context__.SourceCodeLine = 958;
                        Functions.Delay (  (int) ( 50 ) ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 961;
                    // A line containing "power " enters the first arm of the else-if chain, so it
                    // is not checked for beep, connect, route or audio-source text. On and off
                    // both write POWER_FLAG, so the next button toggle starts from the device's
                    // reported state and reboot gating matches it. Power off also runs
                    // RESTORE_SETTING, which zeroes every feedback.
                    if ( Functions.TestForTrue  ( Functions.FindNoCase( "power " , RX_LINE ) ) ) 
                        { 
                        __context__.SourceCodeLine = 963;
                        if ( Functions.TestForTrue  ( Functions.FindNoCase( "power on" , RX_LINE ) ) ) 
                            { 
                            __context__.SourceCodeLine = 965;
                            POWER_FLAG = (ushort) ( 1 ) ; 
                            __context__.SourceCodeLine = 966;
                            FB_SYSTEM_POWER  .Value = (ushort) ( 1 ) ; 
                            } 
                        else 
                            {
                            __context__.SourceCodeLine = 968;
                            if ( Functions.TestForTrue  ( Functions.FindNoCase( "power off" , RX_LINE ) ) ) 
                                { 
                                __context__.SourceCodeLine = 970;
                                POWER_FLAG = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 971;
                                FB_SYSTEM_POWER  .Value = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 972;
                                RESTORE_SETTING (  __context__  ) ; 
                                } 
                            }
                        } 
                    else 
                        {
                        __context__.SourceCodeLine = 975;
                        // Reached only for lines without "power ". "beep on" sets 1 and "beep off"
                        // sets 0 for both the flag and the feedback.
                        if ( Functions.TestForTrue  ( Functions.FindNoCase( "beep " , RX_LINE ) ) ) 
                            { 
                            __context__.SourceCodeLine = 977;
                            if ( Functions.TestForTrue  ( Functions.FindNoCase( "beep on" , RX_LINE ) ) ) 
                                { 
                                __context__.SourceCodeLine = 979;
                                // BEEP_FLAG follows the device for the same reason POWER_FLAG
                                // does.
                                BEEP_FLAG = (ushort) ( 1 ) ; 
                                __context__.SourceCodeLine = 980;
                                FB_SYSTEM_BEEP  .Value = (ushort) ( 1 ) ; 
                                } 
                            else 
                                {
                                __context__.SourceCodeLine = 982;
                                if ( Functions.TestForTrue  ( Functions.FindNoCase( "beep off" , RX_LINE ) ) ) 
                                    { 
                                    __context__.SourceCodeLine = 984;
                                    BEEP_FLAG = (ushort) ( 0 ) ; 
                                    __context__.SourceCodeLine = 985;
                                    FB_SYSTEM_BEEP  .Value = (ushort) ( 0 ) ; 
                                    } 
                                }
                            } 
                        else 
                            {
                            __context__.SourceCodeLine = 990;
                            // Connect lines can update HDMI input, HDMI output and HDBT output
                            // state in one pass, because the three checks below are separate ifs
                            // rather than a chain.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.FindNoCase( "connect" , RX_LINE ) ) || Functions.TestForTrue( Functions.FindNoCase( "disconnect" , RX_LINE ) ) ) ))  ) 
                                { 
                                __context__.SourceCodeLine = 998;
                                if ( Functions.TestForTrue  ( Functions.FindNoCase( "hdmi input" , RX_LINE ) ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1000;
                                    // Remove cuts everything through "hdmi input " off RX_LINE, so
                                    // Mid(1, 1) is the port digit and Mid(4, 3) is three letters
                                    // two characters later. Example: if the rest reads "2:
                                    // connect", the port is 2 and the letters are "con", so input
                                    // 2 is marked connected. Letters "dis" mark it disconnected.
                                    TEMP_STRING  .UpdateValue ( Functions.Remove ( "hdmi input " , RX_LINE )  ) ; 
                                    __context__.SourceCodeLine = 1001;
                                    PORT_NUMBER = (ushort) ( Functions.Atoi( Functions.Mid( RX_LINE , (int)( 1 ) , (int)( 1 ) ) ) ) ; 
                                    __context__.SourceCodeLine = 1002;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Mid( RX_LINE , (int)( 4 ) , (int)( 3 ) ) == "con"))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1004;
                                        FB_HDMI_INPUT_STATE [ PORT_NUMBER]  .Value = (ushort) ( 1 ) ; 
                                        __context__.SourceCodeLine = 1005;
                                        INPUTCONNECT [ PORT_NUMBER] = (ushort) ( 1 ) ; 
                                        } 
                                    else 
                                        {
                                        __context__.SourceCodeLine = 1007;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Mid( RX_LINE , (int)( 4 ) , (int)( 3 ) ) == "dis"))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 1009;
                                            FB_HDMI_INPUT_STATE [ PORT_NUMBER]  .Value = (ushort) ( 0 ) ; 
                                            __context__.SourceCodeLine = 1010;
                                            INPUTCONNECT [ PORT_NUMBER] = (ushort) ( 0 ) ; 
                                            } 
                                        }
                                    } 
                                
                                __context__.SourceCodeLine = 1019;
                                if ( Functions.TestForTrue  ( Functions.FindNoCase( "hdmi output" , RX_LINE ) ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1021;
                                    // Same layout for HDMI outputs. The digit after "hdmi output "
                                    // picks the output, and "con" or "dis" at characters 4 to 6
                                    // sets both the feedback and OUTPUTCONNECT.
                                    TEMP_STRING  .UpdateValue ( Functions.Remove ( "hdmi output " , RX_LINE )  ) ; 
                                    __context__.SourceCodeLine = 1022;
                                    OUTPUT_NUMBER = (ushort) ( Functions.Atoi( Functions.Mid( RX_LINE , (int)( 1 ) , (int)( 1 ) ) ) ) ; 
                                    __context__.SourceCodeLine = 1023;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Mid( RX_LINE , (int)( 4 ) , (int)( 3 ) ) == "con"))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1025;
                                        FB_HDMI_OUTPUT_STATE [ OUTPUT_NUMBER]  .Value = (ushort) ( 1 ) ; 
                                        __context__.SourceCodeLine = 1026;
                                        OUTPUTCONNECT [ OUTPUT_NUMBER] = (ushort) ( 1 ) ; 
                                        } 
                                    else 
                                        {
                                        __context__.SourceCodeLine = 1028;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Mid( RX_LINE , (int)( 4 ) , (int)( 3 ) ) == "dis"))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 1030;
                                            FB_HDMI_OUTPUT_STATE [ OUTPUT_NUMBER]  .Value = (ushort) ( 0 ) ; 
                                            __context__.SourceCodeLine = 1031;
                                            OUTPUTCONNECT [ OUTPUT_NUMBER] = (ushort) ( 0 ) ; 
                                            } 
                                        }
                                    } 
                                
                                __context__.SourceCodeLine = 1039;
                                if ( Functions.TestForTrue  ( Functions.FindNoCase( "hdbt output" , RX_LINE ) ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1041;
                                    // Same layout for HDBT outputs, writing FB_HDBT_OUTPUT_STATE
                                    // and HDBT_OUTPUTCONNECT.
                                    TEMP_STRING  .UpdateValue ( Functions.Remove ( "hdbt output " , RX_LINE )  ) ; 
                                    __context__.SourceCodeLine = 1042;
                                    OUTPUT_NUMBER = (ushort) ( Functions.Atoi( Functions.Mid( RX_LINE , (int)( 1 ) , (int)( 1 ) ) ) ) ; 
                                    __context__.SourceCodeLine = 1043;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Mid( RX_LINE , (int)( 4 ) , (int)( 3 ) ) == "con"))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1045;
                                        FB_HDBT_OUTPUT_STATE [ OUTPUT_NUMBER]  .Value = (ushort) ( 1 ) ; 
                                        __context__.SourceCodeLine = 1046;
                                        HDBT_OUTPUTCONNECT [ OUTPUT_NUMBER] = (ushort) ( 1 ) ; 
                                        } 
                                    else 
                                        {
                                        __context__.SourceCodeLine = 1048;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Mid( RX_LINE , (int)( 4 ) , (int)( 3 ) ) == "dis"))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 1050;
                                            FB_HDBT_OUTPUT_STATE [ OUTPUT_NUMBER]  .Value = (ushort) ( 0 ) ; 
                                            __context__.SourceCodeLine = 1051;
                                            HDBT_OUTPUTCONNECT [ OUTPUT_NUMBER] = (ushort) ( 0 ) ; 
                                            } 
                                        }
                                    } 
                                
                                } 
                            else 
                                {
                                __context__.SourceCodeLine = 1060;
                                // RX_LINE still ends with its carriage return. The source is the
                                // first of the last 14 characters and the output is the number in
                                // the last two. Example: a line ending "3 -> output 2" plus CR
                                // gives last 14 characters starting with 3 and a final "2" plus
                                // CR. Atoi then yields source 3 and output 2.
                                if ( Functions.TestForTrue  ( Functions.FindNoCase( "-> output " , RX_LINE ) ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1063;
                                    TEMP_STRING  .UpdateValue ( Functions.Right ( RX_LINE ,  (int) ( 14 ) )  ) ; 
                                    __context__.SourceCodeLine = 1064;
                                    INPUTPORT_FB = (ushort) ( Functions.Atoi( Functions.Left( TEMP_STRING , (int)( 1 ) ) ) ) ; 
                                    __context__.SourceCodeLine = 1066;
                                    TEMP_STRING  .UpdateValue ( Functions.Right ( RX_LINE ,  (int) ( 2 ) )  ) ; 
                                    __context__.SourceCodeLine = 1067;
                                    OUTPUTPORT_FB = (ushort) ( Functions.Atoi( TEMP_STRING ) ) ; 
                                    __context__.SourceCodeLine = 1076;
                                    // Only sources 1 to 4 reach IN_SELECT_OUT_FEEDBACK. Any other
                                    // parsed value, including 0, leaves the source feedback
                                    // unchanged.
                                    switch ( (int)INPUTPORT_FB )
                                        {
                                        case 1:
                                            __context__.SourceCodeLine = 1078;
                                            IN_SELECT_OUT_FEEDBACK (  __context__  ) ; 
                                            break;
                                        case 2:
                                            __context__.SourceCodeLine = 1079;
                                            IN_SELECT_OUT_FEEDBACK (  __context__  ) ; 
                                            break;
                                        case 3:
                                            __context__.SourceCodeLine = 1080;
                                            IN_SELECT_OUT_FEEDBACK (  __context__  ) ; 
                                            break;
                                        case 4:
                                            __context__.SourceCodeLine = 1081;
                                            IN_SELECT_OUT_FEEDBACK (  __context__  ) ; 
                                            break;
                                        default:
                                            __context__.SourceCodeLine = 1082;
                                            break;
                                        }
                                    } 
                                else 
                                    {
                                    __context__.SourceCodeLine = 1092;
                                    // Removing through "hdmi/hdbt output " leaves the output digit
                                    // first. A "default" reply sets that output's code to 0.
                                    // Otherwise the source kind adds an offset: hdmi input n gives
                                    // n, hdmi out n gives n+4, hdbt out n gives n+8, embed audio n
                                    // gives n+12. Example: output 2 "from hdbt out 3" gives 11.
                                    if ( Functions.TestForTrue  ( Functions.FindNoCase( "hdmi/hdbt " , RX_LINE ) ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1094;
                                        TEMP_STRING  .UpdateValue ( Functions.Remove ( "hdmi/hdbt output " , RX_LINE )  ) ; 
                                        __context__.SourceCodeLine = 1095;
                                        PORT_NUMBER = (ushort) ( Functions.Atoi( Functions.Mid( RX_LINE , (int)( 1 ) , (int)( 1 ) ) ) ) ; 
                                        __context__.SourceCodeLine = 1097;
                                        if ( Functions.TestForTrue  ( Functions.FindNoCase( "default" , RX_LINE ) ) ) 
                                            { 
                                            __context__.SourceCodeLine = 1099;
                                            TEMP_STRING  .UpdateValue ( Functions.Remove ( "hdmi/hdbt out" , RX_LINE )  ) ; 
                                            __context__.SourceCodeLine = 1100;
                                            PORT_NUMBER = (ushort) ( Functions.Atoi( Functions.Mid( RX_LINE , (int)( 1 ) , (int)( 1 ) ) ) ) ; 
                                            __context__.SourceCodeLine = 1102;
                                            // The switch writes only for outputs 1 to 4. Any other
                                            // port digit leaves all four feedback values as they
                                            // were.
                                            switch ( (int)PORT_NUMBER )
                                                {
                                                case 1: __context__.SourceCodeLine = 1104; FB_HDMI_HDBT_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( 0 ) ; break;
                                                case 2: __context__.SourceCodeLine = 1105; FB_HDMI_HDBT_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( 0 ) ; break;
                                                case 3: __context__.SourceCodeLine = 1106; FB_HDMI_HDBT_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( 0 ) ; break;
                                                case 4: __context__.SourceCodeLine = 1107; FB_HDMI_HDBT_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( 0 ) ; break;
                                                }
                                            } 
                                        else 
                                            {
                                            __context__.SourceCodeLine = 1110;
                                            // Each source branch removes its own phrase, so Mid(1,
                                            // 1) then reads the source digit that follows it.
                                            // Example: "from hdmi input 4" on output 1 gives a
                                            // code of 4.
                                            if ( Functions.TestForTrue  ( Functions.FindNoCase( "from hdmi input" , RX_LINE ) ) ) 
                                                { 
                                                __context__.SourceCodeLine = 1112;
                                                TEMP_STRING  .UpdateValue ( Functions.Remove ( "from hdmi input " , RX_LINE )  ) ; 
                                                __context__.SourceCodeLine = 1113;
                                                AUDIO_SOURCE [ 0] = (ushort) ( Functions.Atoi( Functions.Mid( RX_LINE , (int)( 1 ) , (int)( 1 ) ) ) ) ; 
                                                __context__.SourceCodeLine = 1115;
                                                switch ( (int)PORT_NUMBER )
                                                    {
                                                    case 1: __context__.SourceCodeLine = 1117; FB_HDMI_HDBT_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( AUDIO_SOURCE[ 0 ] ) ; break;
                                                    case 2: __context__.SourceCodeLine = 1118; FB_HDMI_HDBT_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( AUDIO_SOURCE[ 0 ] ) ; break;
                                                    case 3: __context__.SourceCodeLine = 1119; FB_HDMI_HDBT_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( AUDIO_SOURCE[ 0 ] ) ; break;
                                                    case 4: __context__.SourceCodeLine = 1120; FB_HDMI_HDBT_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( AUDIO_SOURCE[ 0 ] ) ; break;
                                                    }
                                                } 
                                            else 
                                                {
                                                __context__.SourceCodeLine = 1123;
                                                if ( Functions.TestForTrue  ( Functions.FindNoCase( "from hdmi out" , RX_LINE ) ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 1125;
                                                    TEMP_STRING  .UpdateValue ( Functions.Remove ( "from hdmi out " , RX_LINE )  ) ; 
                                                    __context__.SourceCodeLine = 1126;
                                                    AUDIO_SOURCE [ 1] = (ushort) ( Functions.Atoi( Functions.Mid( RX_LINE , (int)( 1 ) , (int)( 1 ) ) ) ) ; 
                                                    __context__.SourceCodeLine = 1128;
                                                    switch ( (int)PORT_NUMBER )
                                                        {
                                                        // The hdmi-out range starts after the four HDMI
                                                        // inputs. Source 1 becomes 5 and source 4 becomes 8.
                                                        case 1: __context__.SourceCodeLine = 1130; FB_HDMI_HDBT_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( (AUDIO_SOURCE[ 1 ] + 4) ) ; break;
                                                        case 2: __context__.SourceCodeLine = 1131; FB_HDMI_HDBT_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( (AUDIO_SOURCE[ 1 ] + 4) ) ; break;
                                                        case 3: __context__.SourceCodeLine = 1132; FB_HDMI_HDBT_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( (AUDIO_SOURCE[ 1 ] + 4) ) ; break;
                                                        case 4: __context__.SourceCodeLine = 1133; FB_HDMI_HDBT_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( (AUDIO_SOURCE[ 1 ] + 4) ) ; break;
                                                        }
                                                    } 
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 1136;
                                                    if ( Functions.TestForTrue  ( Functions.FindNoCase( "from hdbt out" , RX_LINE ) ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 1138;
                                                        TEMP_STRING  .UpdateValue ( Functions.Remove ( "from hdbt out " , RX_LINE )  ) ; 
                                                        __context__.SourceCodeLine = 1139;
                                                        AUDIO_SOURCE [ 2] = (ushort) ( Functions.Atoi( Functions.Mid( RX_LINE , (int)( 1 ) , (int)( 1 ) ) ) ) ; 
                                                        __context__.SourceCodeLine = 1141;
                                                        switch ( (int)PORT_NUMBER )
                                                            {
                                                            // The hdbt-out range starts at 9. Source 1 becomes 9
                                                            // and source 4 becomes 12.
                                                            case 1: __context__.SourceCodeLine = 1143; FB_HDMI_HDBT_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( (AUDIO_SOURCE[ 2 ] + 8) ) ; break;
                                                            case 2: __context__.SourceCodeLine = 1144; FB_HDMI_HDBT_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( (AUDIO_SOURCE[ 2 ] + 8) ) ; break;
                                                            case 3: __context__.SourceCodeLine = 1145; FB_HDMI_HDBT_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( (AUDIO_SOURCE[ 2 ] + 8) ) ; break;
                                                            case 4: __context__.SourceCodeLine = 1146; FB_HDMI_HDBT_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( (AUDIO_SOURCE[ 2 ] + 8) ) ; break;
                                                            }
                                                        } 
                                                    else 
                                                        {
                                                        __context__.SourceCodeLine = 1149;
                                                        if ( Functions.TestForTrue  ( Functions.FindNoCase( "from embed audio" , RX_LINE ) ) ) 
                                                            { 
                                                            __context__.SourceCodeLine = 1151;
                                                            TEMP_STRING  .UpdateValue ( Functions.Remove ( "from embed audio " , RX_LINE )  ) ; 
                                                            __context__.SourceCodeLine = 1152;
                                                            AUDIO_SOURCE [ 3] = (ushort) ( Functions.Atoi( Functions.Mid( RX_LINE , (int)( 1 ) , (int)( 1 ) ) ) ) ; 
                                                            __context__.SourceCodeLine = 1154;
                                                            switch ( (int)PORT_NUMBER )
                                                                {
                                                                // Embed audio starts at 13. Source 2 becomes 14,
                                                                // which completes the 1 to 16 code space.
                                                                case 1: __context__.SourceCodeLine = 1156; FB_HDMI_HDBT_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( (AUDIO_SOURCE[ 3 ] + 12) ) ; break;
                                                                case 2: __context__.SourceCodeLine = 1157; FB_HDMI_HDBT_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( (AUDIO_SOURCE[ 3 ] + 12) ) ; break;
                                                                case 3: __context__.SourceCodeLine = 1158; FB_HDMI_HDBT_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( (AUDIO_SOURCE[ 3 ] + 12) ) ; break;
                                                                case 4: __context__.SourceCodeLine = 1159; FB_HDMI_HDBT_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( (AUDIO_SOURCE[ 3 ] + 12) ) ; break;
                                                                }
                                                            } 
                                                        }
                                                    }
                                                }
                                            }
                                        } 
                                    else 
                                        {
                                        __context__.SourceCodeLine = 1172;
                                        // Coaxial/analog audio replies use the same scheme into
                                        // FB_COAXIAL_AUDIO_SWITCH. "default" gives 0, and the four
                                        // source kinds give n, n+4, n+8 and n+12 for outputs 1 to
                                        // 4. Example: output 3 "from hdmi out 2" gives 6.
                                        if ( Functions.TestForTrue  ( Functions.FindNoCase( "coaxial_analog output" , RX_LINE ) ) ) 
                                            { 
                                            __context__.SourceCodeLine = 1174;
                                            TEMP_STRING  .UpdateValue ( Functions.Remove ( "coaxial_analog output " , RX_LINE )  ) ; 
                                            __context__.SourceCodeLine = 1175;
                                            PORT_NUMBER = (ushort) ( Functions.Atoi( Functions.Mid( RX_LINE , (int)( 1 ) , (int)( 1 ) ) ) ) ; 
                                            __context__.SourceCodeLine = 1177;
                                            if ( Functions.TestForTrue  ( Functions.FindNoCase( "default" , RX_LINE ) ) ) 
                                                { 
                                                __context__.SourceCodeLine = 1179;
                                                switch ( (int)PORT_NUMBER )
                                                    {
                                                    case 1: __context__.SourceCodeLine = 1181; FB_COAXIAL_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( 0 ) ; break;
                                                    case 2: __context__.SourceCodeLine = 1182; FB_COAXIAL_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( 0 ) ; break;
                                                    case 3: __context__.SourceCodeLine = 1183; FB_COAXIAL_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( 0 ) ; break;
                                                    case 4: __context__.SourceCodeLine = 1184; FB_COAXIAL_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( 0 ) ; break;
                                                    }
                                                } 
                                            else 
                                                {
                                                __context__.SourceCodeLine = 1187;
                                                if ( Functions.TestForTrue  ( Functions.FindNoCase( "from hdmi input" , RX_LINE ) ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 1189;
                                                    TEMP_STRING  .UpdateValue ( Functions.Remove ( "from hdmi input " , RX_LINE )  ) ; 
                                                    __context__.SourceCodeLine = 1190;
                                                    AUDIO_SOURCE [ 0] = (ushort) ( Functions.Atoi( Functions.Mid( RX_LINE , (int)( 1 ) , (int)( 1 ) ) ) ) ; 
                                                    __context__.SourceCodeLine = 1192;
                                                    switch ( (int)PORT_NUMBER )
                                                        {
                                                        case 1: __context__.SourceCodeLine = 1194; FB_COAXIAL_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( AUDIO_SOURCE[ 0 ] ) ; break;
                                                        case 2: __context__.SourceCodeLine = 1195; FB_COAXIAL_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( AUDIO_SOURCE[ 0 ] ) ; break;
                                                        case 3: __context__.SourceCodeLine = 1196; FB_COAXIAL_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( AUDIO_SOURCE[ 0 ] ) ; break;
                                                        case 4: __context__.SourceCodeLine = 1197; FB_COAXIAL_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( AUDIO_SOURCE[ 0 ] ) ; break;
                                                        }
                                                    } 
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 1201;
                                                    if ( Functions.TestForTrue  ( Functions.FindNoCase( "from hdmi out" , RX_LINE ) ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 1203;
                                                        TEMP_STRING  .UpdateValue ( Functions.Remove ( "from hdmi out " , RX_LINE )  ) ; 
                                                        __context__.SourceCodeLine = 1204;
                                                        AUDIO_SOURCE [ 1] = (ushort) ( Functions.Atoi( Functions.Mid( RX_LINE , (int)( 1 ) , (int)( 1 ) ) ) ) ; 
                                                        __context__.SourceCodeLine = 1206;
                                                        switch ( (int)PORT_NUMBER )
                                                            {
                                                            case 1: __context__.SourceCodeLine = 1208; FB_COAXIAL_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( (AUDIO_SOURCE[ 1 ] + 4) ) ; break;
                                                            case 2: __context__.SourceCodeLine = 1209; FB_COAXIAL_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( (AUDIO_SOURCE[ 1 ] + 4) ) ; break;
                                                            case 3: __context__.SourceCodeLine = 1210; FB_COAXIAL_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( (AUDIO_SOURCE[ 1 ] + 4) ) ; break;
                                                            case 4: __context__.SourceCodeLine = 1211; FB_COAXIAL_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( (AUDIO_SOURCE[ 1 ] + 4) ) ; break;
                                                            }
                                                        } 
                                                    else 
                                                        {
                                                        __context__.SourceCodeLine = 1215;
                                                        if ( Functions.TestForTrue  ( Functions.FindNoCase( "from hdbt out" , RX_LINE ) ) ) 
                                                            { 
                                                            __context__.SourceCodeLine = 1217;
                                                            TEMP_STRING  .UpdateValue ( Functions.Remove ( "from hdbt out " , RX_LINE )  ) ; 
                                                            __context__.SourceCodeLine = 1218;
                                                            AUDIO_SOURCE [ 2] = (ushort) ( Functions.Atoi( Functions.Mid( RX_LINE , (int)( 1 ) , (int)( 1 ) ) ) ) ; 
                                                            __context__.SourceCodeLine = 1220;
                                                            switch ( (int)PORT_NUMBER )
                                                                {
                                                                case 1: __context__.SourceCodeLine = 1222; FB_COAXIAL_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( (AUDIO_SOURCE[ 2 ] + 8) ) ; break;
                                                                case 2: __context__.SourceCodeLine = 1223; FB_COAXIAL_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( (AUDIO_SOURCE[ 2 ] + 8) ) ; break;
                                                                case 3: __context__.SourceCodeLine = 1224; FB_COAXIAL_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( (AUDIO_SOURCE[ 2 ] + 8) ) ; break;
                                                                case 4: __context__.SourceCodeLine = 1225; FB_COAXIAL_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( (AUDIO_SOURCE[ 2 ] + 8) ) ; break;
                                                                }
                                                            } 
                                                        else 
                                                            {
                                                            __context__.SourceCodeLine = 1229;
                                                            if ( Functions.TestForTrue  ( Functions.FindNoCase( "from embed audio" , RX_LINE ) ) ) 
                                                                { 
                                                                __context__.SourceCodeLine = 1231;
                                                                TEMP_STRING  .UpdateValue ( Functions.Remove ( "from embed audio " , RX_LINE )  ) ; 
                                                                __context__.SourceCodeLine = 1232;
                                                                AUDIO_SOURCE [ 3] = (ushort) ( Functions.Atoi( Functions.Mid( RX_LINE , (int)( 1 ) , (int)( 1 ) ) ) ) ; 
                                                                __context__.SourceCodeLine = 1234;
                                                                switch ( (int)PORT_NUMBER )
                                                                    {
                                                                    case 1: __context__.SourceCodeLine = 1236; FB_COAXIAL_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( (AUDIO_SOURCE[ 3 ] + 12) ) ; break;
                                                                    case 2: __context__.SourceCodeLine = 1237; FB_COAXIAL_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( (AUDIO_SOURCE[ 3 ] + 12) ) ; break;
                                                                    case 3: __context__.SourceCodeLine = 1238; FB_COAXIAL_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( (AUDIO_SOURCE[ 3 ] + 12) ) ; break;
                                                                    case 4: __context__.SourceCodeLine = 1239; FB_COAXIAL_AUDIO_SWITCH [ PORT_NUMBER]  .Value = (ushort) ( (AUDIO_SOURCE[ 3 ] + 12) ) ; break;
                                                                    }
                                                                } 
                                                            }
                                                        }
                                                    }
                                                }
                                            } 
                                        }
                                    }
                                }
                            }
                        }
                    
                    __context__.SourceCodeLine = 1244;
                    // This check and the ones after it run for every line, whatever the chain
                    // above matched. They see RX_LINE as left by any Remove made there.
                    if ( Functions.TestForTrue  ( Functions.FindNoCase( "hdmi output " , RX_LINE ) ) ) 
                        { 
                        __context__.SourceCodeLine = 1252;
                        // Scaler replies: the output number is read from the last nine characters
                        // of the text through "set to". Example: text ending "output 2 set to"
                        // gives " 2 set to", and Atoi reads 2. Bypass is checked first and gives
                        // 1, then "4k->1080p" gives 2, then "auto mode" gives 3.
                        if ( Functions.TestForTrue  ( Functions.FindNoCase( " mode" , RX_LINE ) ) ) 
                            { 
                            __context__.SourceCodeLine = 1254;
                            TEMP_STRING  .UpdateValue ( Functions.Remove ( "set to" , RX_LINE )  ) ; 
                            __context__.SourceCodeLine = 1255;
                            OUTPUT_NUMBER = (ushort) ( Functions.Atoi( Functions.Right( TEMP_STRING , (int)( 9 ) ) ) ) ; 
                            __context__.SourceCodeLine = 1256;
                            if ( Functions.TestForTrue  ( Functions.FindNoCase( "bypass mode" , RX_LINE ) ) ) 
                                { 
                                __context__.SourceCodeLine = 1258;
                                FB_HDMI_OUTPUT_SCALER [ OUTPUT_NUMBER]  .Value = (ushort) ( 1 ) ; 
                                } 
                            else 
                                {
                                __context__.SourceCodeLine = 1260;
                                if ( Functions.TestForTrue  ( Functions.FindNoCase( "4k->1080p" , RX_LINE ) ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1262;
                                    FB_HDMI_OUTPUT_SCALER [ OUTPUT_NUMBER]  .Value = (ushort) ( 2 ) ; 
                                    } 
                                else 
                                    {
                                    __context__.SourceCodeLine = 1264;
                                    if ( Functions.TestForTrue  ( Functions.FindNoCase( "auto mode" , RX_LINE ) ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1266;
                                        FB_HDMI_OUTPUT_SCALER [ OUTPUT_NUMBER]  .Value = (ushort) ( 3 ) ; 
                                        } 
                                    }
                                }
                            } 
                        else 
                            {
                            __context__.SourceCodeLine = 1273;
                            // ARC replies: the output is read from the last five characters of the
                            // text through "arc". Example: text ending "3 arc" gives 3. The rest
                            // of the line then decides between on (1) and off (2).
                            if ( Functions.TestForTrue  ( Functions.FindNoCase( "arc" , RX_LINE ) ) ) 
                                { 
                                __context__.SourceCodeLine = 1275;
                                TEMP_STRING  .UpdateValue ( Functions.Remove ( "arc" , RX_LINE )  ) ; 
                                __context__.SourceCodeLine = 1276;
                                OUTPUT_NUMBER = (ushort) ( Functions.Atoi( Functions.Right( TEMP_STRING , (int)( 5 ) ) ) ) ; 
                                __context__.SourceCodeLine = 1278;
                                if ( Functions.TestForTrue  ( Functions.FindNoCase( " on" , RX_LINE ) ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1280;
                                    FB_HDMI_OUTPUT_ARC [ OUTPUT_NUMBER]  .Value = (ushort) ( 1 ) ; 
                                    } 
                                else 
                                    {
                                    __context__.SourceCodeLine = 1282;
                                    if ( Functions.TestForTrue  ( Functions.FindNoCase( " off" , RX_LINE ) ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1284;
                                        FB_HDMI_OUTPUT_ARC [ OUTPUT_NUMBER]  .Value = (ushort) ( 2 ) ; 
                                        } 
                                    }
                                } 
                            else 
                                {
                                __context__.SourceCodeLine = 1292;
                                if ( Functions.TestForTrue  ( Functions.FindNoCase( "stream" , RX_LINE ) ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1294;
                                    // Stream replies: both Enable and Disable remove through
                                    // "output " so Mid(1, 1) is the output digit. Enable sets 1
                                    // and Disable sets 2.
                                    if ( Functions.TestForTrue  ( Functions.FindNoCase( "Enable" , RX_LINE , 1 ) ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1296;
                                        TEMP_STRING  .UpdateValue ( Functions.Remove ( "output " , RX_LINE , 1 )  ) ; 
                                        __context__.SourceCodeLine = 1297;
                                        OUTPUT_NUMBER = (ushort) ( Functions.Atoi( Functions.Mid( RX_LINE , (int)( 1 ) , (int)( 1 ) ) ) ) ; 
                                        __context__.SourceCodeLine = 1298;
                                        FB_HDMI_OUTPUT_STREAM [ OUTPUT_NUMBER]  .Value = (ushort) ( 1 ) ; 
                                        } 
                                    else 
                                        {
                                        __context__.SourceCodeLine = 1300;
                                        if ( Functions.TestForTrue  ( Functions.FindNoCase( "Disable" , RX_LINE , 1 ) ) ) 
                                            { 
                                            __context__.SourceCodeLine = 1302;
                                            TEMP_STRING  .UpdateValue ( Functions.Remove ( "output " , RX_LINE , 1 )  ) ; 
                                            __context__.SourceCodeLine = 1303;
                                            OUTPUT_NUMBER = (ushort) ( Functions.Atoi( Functions.Mid( RX_LINE , (int)( 1 ) , (int)( 1 ) ) ) ) ; 
                                            __context__.SourceCodeLine = 1304;
                                            FB_HDMI_OUTPUT_STREAM [ OUTPUT_NUMBER]  .Value = (ushort) ( 2 ) ; 
                                            } 
                                        }
                                    } 
                                }
                            }
                        } 
                    
                    __context__.SourceCodeLine = 1310;
                    // HDBT output replies use the same three layouts and codes as the HDMI output
                    // block above, writing the HDBT scaler, ARC and stream feedback.
                    if ( Functions.TestForTrue  ( Functions.FindNoCase( "hdbt output" , RX_LINE ) ) ) 
                        { 
                        __context__.SourceCodeLine = 1312;
                        if ( Functions.TestForTrue  ( Functions.FindNoCase( " mode" , RX_LINE ) ) ) 
                            { 
                            __context__.SourceCodeLine = 1314;
                            TEMP_STRING  .UpdateValue ( Functions.Remove ( "set to" , RX_LINE )  ) ; 
                            __context__.SourceCodeLine = 1315;
                            OUTPUT_NUMBER = (ushort) ( Functions.Atoi( Functions.Right( TEMP_STRING , (int)( 9 ) ) ) ) ; 
                            __context__.SourceCodeLine = 1316;
                            if ( Functions.TestForTrue  ( Functions.FindNoCase( "bypass mode" , RX_LINE ) ) ) 
                                { 
                                __context__.SourceCodeLine = 1318;
                                FB_HDBT_OUTPUT_SCALER [ OUTPUT_NUMBER]  .Value = (ushort) ( 1 ) ; 
                                } 
                            else 
                                {
                                __context__.SourceCodeLine = 1320;
                                if ( Functions.TestForTrue  ( Functions.FindNoCase( "4k->1080p" , RX_LINE ) ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1322;
                                    FB_HDBT_OUTPUT_SCALER [ OUTPUT_NUMBER]  .Value = (ushort) ( 2 ) ; 
                                    } 
                                else 
                                    {
                                    __context__.SourceCodeLine = 1324;
                                    if ( Functions.TestForTrue  ( Functions.FindNoCase( "auto mode" , RX_LINE ) ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1326;
                                        FB_HDBT_OUTPUT_SCALER [ OUTPUT_NUMBER]  .Value = (ushort) ( 3 ) ; 
                                        } 
                                    }
                                }
                            } 
                        else 
                            {
                            __context__.SourceCodeLine = 1330;
                            if ( Functions.TestForTrue  ( Functions.FindNoCase( "arc" , RX_LINE ) ) ) 
                                { 
                                __context__.SourceCodeLine = 1332;
                                TEMP_STRING  .UpdateValue ( Functions.Remove ( "arc" , RX_LINE )  ) ; 
                                __context__.SourceCodeLine = 1333;
                                OUTPUT_NUMBER = (ushort) ( Functions.Atoi( Functions.Right( TEMP_STRING , (int)( 5 ) ) ) ) ; 
                                __context__.SourceCodeLine = 1334;
                                if ( Functions.TestForTrue  ( Functions.FindNoCase( " on" , RX_LINE ) ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1336;
                                    FB_HDBT_OUTPUT_ARC [ OUTPUT_NUMBER]  .Value = (ushort) ( 1 ) ; 
                                    } 
                                else 
                                    {
                                    __context__.SourceCodeLine = 1338;
                                    if ( Functions.TestForTrue  ( Functions.FindNoCase( " off" , RX_LINE ) ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1340;
                                        FB_HDBT_OUTPUT_ARC [ OUTPUT_NUMBER]  .Value = (ushort) ( 2 ) ; 
                                        } 
                                    }
                                } 
                            else 
                                {
                                __context__.SourceCodeLine = 1344;
                                if ( Functions.TestForTrue  ( Functions.FindNoCase( "stream" , RX_LINE ) ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1346;
                                    if ( Functions.TestForTrue  ( Functions.FindNoCase( "Enable" , RX_LINE , 1 ) ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1348;
                                        TEMP_STRING  .UpdateValue ( Functions.Remove ( "output " , RX_LINE , 1 )  ) ; 
                                        __context__.SourceCodeLine = 1349;
                                        OUTPUT_NUMBER = (ushort) ( Functions.Atoi( Functions.Mid( RX_LINE , (int)( 1 ) , (int)( 1 ) ) ) ) ; 
                                        __context__.SourceCodeLine = 1350;
                                        FB_HDBT_OUTPUT_STREAM [ OUTPUT_NUMBER]  .Value = (ushort) ( 1 ) ; 
                                        } 
                                    else 
                                        {
                                        __context__.SourceCodeLine = 1352;
                                        if ( Functions.TestForTrue  ( Functions.FindNoCase( "Disable" , RX_LINE , 1 ) ) ) 
                                            { 
                                            __context__.SourceCodeLine = 1354;
                                            TEMP_STRING  .UpdateValue ( Functions.Remove ( "output " , RX_LINE , 1 )  ) ; 
                                            __context__.SourceCodeLine = 1355;
                                            OUTPUT_NUMBER = (ushort) ( Functions.Atoi( Functions.Mid( RX_LINE , (int)( 1 ) , (int)( 1 ) ) ) ) ; 
                                            __context__.SourceCodeLine = 1356;
                                            FB_HDBT_OUTPUT_STREAM [ OUTPUT_NUMBER]  .Value = (ushort) ( 2 ) ; 
                                            } 
                                        }
                                    } 
                                }
                            }
                        } 
                    
                    __context__.SourceCodeLine = 1371;
                    // The output digit is read after "analog output ". Up to two characters after
                    // "audio volume " give the level, for example "25" gives 25 and "7!" gives 7.
                    // "mute on" and "audio mute" set mute, "mute off" clears it. A line with none
                    // of these counts as a plain volume report.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.FindNoCase( "audio volume " , RX_LINE ) ) || Functions.TestForTrue( Functions.FindNoCase( "mute" , RX_LINE ) ) ) ))  ) 
                        { 
                        __context__.SourceCodeLine = 1373;
                        MUTE_STRING  .UpdateValue ( Functions.Remove ( "analog output " , RX_LINE )  ) ; 
                        __context__.SourceCodeLine = 1374;
                        OUTPUT_NUMBER = (ushort) ( Functions.Atoi( Functions.Mid( RX_LINE , (int)( 1 ) , (int)( 1 ) ) ) ) ; 
                        __context__.SourceCodeLine = 1375;
                        VOLUME_STRING  .UpdateValue ( Functions.Remove ( "audio volume " , RX_LINE )  ) ; 
                        __context__.SourceCodeLine = 1376;
                        VOLUME_VALUE = (ushort) ( Functions.Atoi( Functions.Mid( RX_LINE , (int)( 1 ) , (int)( 2 ) ) ) ) ; 
                        __context__.SourceCodeLine = 1378;
                        if ( Functions.TestForTrue  ( Functions.FindNoCase( "mute on" , RX_LINE ) ) ) 
                            { 
                            __context__.SourceCodeLine = 1378;
                            FB_COAXIAL_VOLUME_MUTE [ OUTPUT_NUMBER]  .Value = (ushort) ( 1 ) ; 
                            } 
                        else 
                            {
                            __context__.SourceCodeLine = 1380;
                            if ( Functions.TestForTrue  ( Functions.FindNoCase( "mute off" , RX_LINE ) ) ) 
                                { 
                                __context__.SourceCodeLine = 1380;
                                FB_COAXIAL_VOLUME_MUTE [ OUTPUT_NUMBER]  .Value = (ushort) ( 0 ) ; 
                                } 
                            else 
                                {
                                __context__.SourceCodeLine = 1382;
                                if ( Functions.TestForTrue  ( Functions.FindNoCase( "audio mute" , RX_LINE ) ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1382;
                                    FB_COAXIAL_VOLUME_MUTE [ OUTPUT_NUMBER]  .Value = (ushort) ( 1 ) ; 
                                    } 
                                else 
                                    { 
                                    __context__.SourceCodeLine = 1386;
                                    // For a plain volume report, mute feedback is cleared only
                                    // while the module-wide MUTE_FLAG is 0. After any mute press
                                    // the output keeps showing muted until an unmute.
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (MUTE_FLAG == 0))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1386;
                                        FB_COAXIAL_VOLUME_MUTE [ OUTPUT_NUMBER]  .Value = (ushort) ( 0 ) ; 
                                        } 
                                    
                                    __context__.SourceCodeLine = 1388;
                                    // Only plain volume reports for outputs 1 to 4 write the
                                    // feedback and SAVE_VOLUME_VALUE together. Example: a report
                                    // of 18 on output 2, then mute, then unmute restores feedback
                                    // 18.
                                    switch ( (int)OUTPUT_NUMBER )
                                        {
                                        case 1:
                                            __context__.SourceCodeLine = 1390;
                                            FB_SLIDER_VOLUME_SET [ 1]  .Value = (ushort) ( VOLUME_VALUE ) ; 
                                            SAVE_VOLUME_VALUE [ 1] = (ushort) ( VOLUME_VALUE ) ; 
                                            break;
                                        case 2:
                                            __context__.SourceCodeLine = 1392;
                                            FB_SLIDER_VOLUME_SET [ 2]  .Value = (ushort) ( VOLUME_VALUE ) ; 
                                            SAVE_VOLUME_VALUE [ 2] = (ushort) ( VOLUME_VALUE ) ; 
                                            break;
                                        case 3:
                                            __context__.SourceCodeLine = 1394;
                                            FB_SLIDER_VOLUME_SET [ 3]  .Value = (ushort) ( VOLUME_VALUE ) ; 
                                            SAVE_VOLUME_VALUE [ 3] = (ushort) ( VOLUME_VALUE ) ; 
                                            break;
                                        case 4:
                                            __context__.SourceCodeLine = 1396;
                                            FB_SLIDER_VOLUME_SET [ 4]  .Value = (ushort) ( VOLUME_VALUE ) ; 
                                            SAVE_VOLUME_VALUE [ 4] = (ushort) ( VOLUME_VALUE ) ; 
                                            break;
                                        default:
                                            __context__.SourceCodeLine = 1398;
                                            break;
                                        }
                                    } 
                                }
                            }
                        } 
                    
                    __context__.SourceCodeLine = 943;
                    } 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        

/// <summary>
/// Startup sequence: clear all feedback, wait 0.5 s, query power, wait 0.5 s, then run the six
/// status queries. This takes about 4 s on this thread. The replies fill power and the other
/// feedback through DATA_RX_OnChange.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    try
        {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        __context__.SourceCodeLine = 1471;
        RESTORE_SETTING (  __context__  ) ; 
        __context__.SourceCodeLine = 1472;
        Functions.Delay (  (int) ( 50 ) ) ; 
        __context__.SourceCodeLine = 1473;
        DATA_TX  .UpdateValue ( "r power!\u000D"  ) ; 
        __context__.SourceCodeLine = 1474;
        Functions.Delay (  (int) ( 50 ) ) ; 
        __context__.SourceCodeLine = 1475;
        GETMYSYSTEMSTATE (  __context__  ) ; 
        
        
        }
        
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    return __obj__;
    }
    

/// <summary>
/// Builds every signal object and registers each under its join number in the module's input and
/// output lists. Then it creates the wait callbacks and attaches the handlers. Array elements are
/// stored at i+1, so arrays are used as 1-based. Each element's join is its block constant plus i,
/// and array inputs also receive their block's first join.
/// </summary>
public override void LogosSplusInitialize()
{
    SocketInfo __socketinfo__ = new SocketInfo( 1, this );
    InitialParametersClass.ResolveHostName = __socketinfo__.ResolveHostName;
    _SplusNVRAM = new SplusNVRAM( this );
    // Sized 5 so that port and output numbers 1 to 4 index them directly.
    INPUTCONNECT  = new ushort[ 5 ];
    OUTPUTCONNECT  = new ushort[ 5 ];
    HDBT_OUTPUTCONNECT  = new ushort[ 5 ];
    SAVE_VOLUME_VALUE  = new ushort[ 5 ];
    
    SAVE_PRESET = new DigitalInput( SAVE_PRESET__DigitalInput__, this );
    m_DigitalInputList.Add( SAVE_PRESET__DigitalInput__, SAVE_PRESET );
    
    RECALL_PRESET = new DigitalInput( RECALL_PRESET__DigitalInput__, this );
    m_DigitalInputList.Add( RECALL_PRESET__DigitalInput__, RECALL_PRESET );
    
    CLEAR_PRESET = new DigitalInput( CLEAR_PRESET__DigitalInput__, this );
    m_DigitalInputList.Add( CLEAR_PRESET__DigitalInput__, CLEAR_PRESET );
    
    SYSTEM_POWER = new DigitalInput( SYSTEM_POWER__DigitalInput__, this );
    m_DigitalInputList.Add( SYSTEM_POWER__DigitalInput__, SYSTEM_POWER );
    
    SYSTEM_BEEP = new DigitalInput( SYSTEM_BEEP__DigitalInput__, this );
    m_DigitalInputList.Add( SYSTEM_BEEP__DigitalInput__, SYSTEM_BEEP );
    
    SYSTEM_REBOOT = new DigitalInput( SYSTEM_REBOOT__DigitalInput__, this );
    m_DigitalInputList.Add( SYSTEM_REBOOT__DigitalInput__, SYSTEM_REBOOT );
    
    SYSTEM_STATUS = new DigitalInput( SYSTEM_STATUS__DigitalInput__, this );
    m_DigitalInputList.Add( SYSTEM_STATUS__DigitalInput__, SYSTEM_STATUS );
    
    // Volume keys are built as three four-element arrays. Their push and release handlers are
    // attached further down.
    COAXIAL_VOLUME_UP = new InOutArray<DigitalInput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        COAXIAL_VOLUME_UP[i+1] = new DigitalInput( COAXIAL_VOLUME_UP__DigitalInput__ + i, COAXIAL_VOLUME_UP__DigitalInput__, this );
        m_DigitalInputList.Add( COAXIAL_VOLUME_UP__DigitalInput__ + i, COAXIAL_VOLUME_UP[i+1] );
    }
    
    COAXIAL_VOLUME_MUTE = new InOutArray<DigitalInput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        COAXIAL_VOLUME_MUTE[i+1] = new DigitalInput( COAXIAL_VOLUME_MUTE__DigitalInput__ + i, COAXIAL_VOLUME_MUTE__DigitalInput__, this );
        m_DigitalInputList.Add( COAXIAL_VOLUME_MUTE__DigitalInput__ + i, COAXIAL_VOLUME_MUTE[i+1] );
    }
    
    COAXIAL_VOLUME_DOWN = new InOutArray<DigitalInput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        COAXIAL_VOLUME_DOWN[i+1] = new DigitalInput( COAXIAL_VOLUME_DOWN__DigitalInput__ + i, COAXIAL_VOLUME_DOWN__DigitalInput__, this );
        m_DigitalInputList.Add( COAXIAL_VOLUME_DOWN__DigitalInput__ + i, COAXIAL_VOLUME_DOWN[i+1] );
    }
    
    FB_SYSTEM_POWER = new DigitalOutput( FB_SYSTEM_POWER__DigitalOutput__, this );
    m_DigitalOutputList.Add( FB_SYSTEM_POWER__DigitalOutput__, FB_SYSTEM_POWER );
    
    FB_SYSTEM_BEEP = new DigitalOutput( FB_SYSTEM_BEEP__DigitalOutput__, this );
    m_DigitalOutputList.Add( FB_SYSTEM_BEEP__DigitalOutput__, FB_SYSTEM_BEEP );
    
    FB_COAXIAL_VOLUME_MUTE = new InOutArray<DigitalOutput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        FB_COAXIAL_VOLUME_MUTE[i+1] = new DigitalOutput( FB_COAXIAL_VOLUME_MUTE__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( FB_COAXIAL_VOLUME_MUTE__DigitalOutput__ + i, FB_COAXIAL_VOLUME_MUTE[i+1] );
    }
    
    FB_HDMI_INPUT_STATE = new InOutArray<DigitalOutput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        FB_HDMI_INPUT_STATE[i+1] = new DigitalOutput( FB_HDMI_INPUT_STATE__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( FB_HDMI_INPUT_STATE__DigitalOutput__ + i, FB_HDMI_INPUT_STATE[i+1] );
    }
    
    FB_HDMI_OUTPUT_STATE = new InOutArray<DigitalOutput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        FB_HDMI_OUTPUT_STATE[i+1] = new DigitalOutput( FB_HDMI_OUTPUT_STATE__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( FB_HDMI_OUTPUT_STATE__DigitalOutput__ + i, FB_HDMI_OUTPUT_STATE[i+1] );
    }
    
    FB_HDBT_OUTPUT_STATE = new InOutArray<DigitalOutput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        FB_HDBT_OUTPUT_STATE[i+1] = new DigitalOutput( FB_HDBT_OUTPUT_STATE__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( FB_HDBT_OUTPUT_STATE__DigitalOutput__ + i, FB_HDBT_OUTPUT_STATE[i+1] );
    }
    
    PRESET_SELECTED = new AnalogInput( PRESET_SELECTED__AnalogSerialInput__, this );
    m_AnalogInputList.Add( PRESET_SELECTED__AnalogSerialInput__, PRESET_SELECTED );
    
    HDMI_HDBT_AUDIO_SWITCH = new InOutArray<AnalogInput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        HDMI_HDBT_AUDIO_SWITCH[i+1] = new AnalogInput( HDMI_HDBT_AUDIO_SWITCH__AnalogSerialInput__ + i, HDMI_HDBT_AUDIO_SWITCH__AnalogSerialInput__, this );
        m_AnalogInputList.Add( HDMI_HDBT_AUDIO_SWITCH__AnalogSerialInput__ + i, HDMI_HDBT_AUDIO_SWITCH[i+1] );
    }
    
    COAXIAL_AUDIO_SWITCH = new InOutArray<AnalogInput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        COAXIAL_AUDIO_SWITCH[i+1] = new AnalogInput( COAXIAL_AUDIO_SWITCH__AnalogSerialInput__ + i, COAXIAL_AUDIO_SWITCH__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COAXIAL_AUDIO_SWITCH__AnalogSerialInput__ + i, COAXIAL_AUDIO_SWITCH[i+1] );
    }
    
    SLIDER_VOLUME_SET = new InOutArray<AnalogInput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        SLIDER_VOLUME_SET[i+1] = new AnalogInput( SLIDER_VOLUME_SET__AnalogSerialInput__ + i, SLIDER_VOLUME_SET__AnalogSerialInput__, this );
        m_AnalogInputList.Add( SLIDER_VOLUME_SET__AnalogSerialInput__ + i, SLIDER_VOLUME_SET[i+1] );
    }
    
    HDMI_SIGNALSOURCE_SWITCH = new InOutArray<AnalogInput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        HDMI_SIGNALSOURCE_SWITCH[i+1] = new AnalogInput( HDMI_SIGNALSOURCE_SWITCH__AnalogSerialInput__ + i, HDMI_SIGNALSOURCE_SWITCH__AnalogSerialInput__, this );
        m_AnalogInputList.Add( HDMI_SIGNALSOURCE_SWITCH__AnalogSerialInput__ + i, HDMI_SIGNALSOURCE_SWITCH[i+1] );
    }
    
    HDMI_OUTPUT_ARC = new InOutArray<AnalogInput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        HDMI_OUTPUT_ARC[i+1] = new AnalogInput( HDMI_OUTPUT_ARC__AnalogSerialInput__ + i, HDMI_OUTPUT_ARC__AnalogSerialInput__, this );
        m_AnalogInputList.Add( HDMI_OUTPUT_ARC__AnalogSerialInput__ + i, HDMI_OUTPUT_ARC[i+1] );
    }
    
    HDMI_OUTPUT_STREAM = new InOutArray<AnalogInput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        HDMI_OUTPUT_STREAM[i+1] = new AnalogInput( HDMI_OUTPUT_STREAM__AnalogSerialInput__ + i, HDMI_OUTPUT_STREAM__AnalogSerialInput__, this );
        m_AnalogInputList.Add( HDMI_OUTPUT_STREAM__AnalogSerialInput__ + i, HDMI_OUTPUT_STREAM[i+1] );
    }
    
    HDMI_OUTPUT_SCALER = new InOutArray<AnalogInput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        HDMI_OUTPUT_SCALER[i+1] = new AnalogInput( HDMI_OUTPUT_SCALER__AnalogSerialInput__ + i, HDMI_OUTPUT_SCALER__AnalogSerialInput__, this );
        m_AnalogInputList.Add( HDMI_OUTPUT_SCALER__AnalogSerialInput__ + i, HDMI_OUTPUT_SCALER[i+1] );
    }
    
    HDBT_OUTPUT_ARC = new InOutArray<AnalogInput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        HDBT_OUTPUT_ARC[i+1] = new AnalogInput( HDBT_OUTPUT_ARC__AnalogSerialInput__ + i, HDBT_OUTPUT_ARC__AnalogSerialInput__, this );
        m_AnalogInputList.Add( HDBT_OUTPUT_ARC__AnalogSerialInput__ + i, HDBT_OUTPUT_ARC[i+1] );
    }
    
    HDBT_OUTPUT_STREAM = new InOutArray<AnalogInput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        HDBT_OUTPUT_STREAM[i+1] = new AnalogInput( HDBT_OUTPUT_STREAM__AnalogSerialInput__ + i, HDBT_OUTPUT_STREAM__AnalogSerialInput__, this );
        m_AnalogInputList.Add( HDBT_OUTPUT_STREAM__AnalogSerialInput__ + i, HDBT_OUTPUT_STREAM[i+1] );
    }
    
    HDBT_OUTPUT_SCALER = new InOutArray<AnalogInput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        HDBT_OUTPUT_SCALER[i+1] = new AnalogInput( HDBT_OUTPUT_SCALER__AnalogSerialInput__ + i, HDBT_OUTPUT_SCALER__AnalogSerialInput__, this );
        m_AnalogInputList.Add( HDBT_OUTPUT_SCALER__AnalogSerialInput__ + i, HDBT_OUTPUT_SCALER[i+1] );
    }
    
    FB_HDMI_HDBT_AUDIO_SWITCH = new InOutArray<AnalogOutput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        FB_HDMI_HDBT_AUDIO_SWITCH[i+1] = new AnalogOutput( FB_HDMI_HDBT_AUDIO_SWITCH__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( FB_HDMI_HDBT_AUDIO_SWITCH__AnalogSerialOutput__ + i, FB_HDMI_HDBT_AUDIO_SWITCH[i+1] );
    }
    
    FB_COAXIAL_AUDIO_SWITCH = new InOutArray<AnalogOutput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        FB_COAXIAL_AUDIO_SWITCH[i+1] = new AnalogOutput( FB_COAXIAL_AUDIO_SWITCH__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( FB_COAXIAL_AUDIO_SWITCH__AnalogSerialOutput__ + i, FB_COAXIAL_AUDIO_SWITCH[i+1] );
    }
    
    FB_SLIDER_VOLUME_SET = new InOutArray<AnalogOutput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        FB_SLIDER_VOLUME_SET[i+1] = new AnalogOutput( FB_SLIDER_VOLUME_SET__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( FB_SLIDER_VOLUME_SET__AnalogSerialOutput__ + i, FB_SLIDER_VOLUME_SET[i+1] );
    }
    
    FB_HDMI_SIGNALSOURCE_SWITCH = new InOutArray<AnalogOutput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        FB_HDMI_SIGNALSOURCE_SWITCH[i+1] = new AnalogOutput( FB_HDMI_SIGNALSOURCE_SWITCH__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( FB_HDMI_SIGNALSOURCE_SWITCH__AnalogSerialOutput__ + i, FB_HDMI_SIGNALSOURCE_SWITCH[i+1] );
    }
    
    FB_HDMI_OUTPUT_ARC = new InOutArray<AnalogOutput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        FB_HDMI_OUTPUT_ARC[i+1] = new AnalogOutput( FB_HDMI_OUTPUT_ARC__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( FB_HDMI_OUTPUT_ARC__AnalogSerialOutput__ + i, FB_HDMI_OUTPUT_ARC[i+1] );
    }
    
    FB_HDMI_OUTPUT_STREAM = new InOutArray<AnalogOutput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        FB_HDMI_OUTPUT_STREAM[i+1] = new AnalogOutput( FB_HDMI_OUTPUT_STREAM__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( FB_HDMI_OUTPUT_STREAM__AnalogSerialOutput__ + i, FB_HDMI_OUTPUT_STREAM[i+1] );
    }
    
    FB_HDMI_OUTPUT_SCALER = new InOutArray<AnalogOutput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        FB_HDMI_OUTPUT_SCALER[i+1] = new AnalogOutput( FB_HDMI_OUTPUT_SCALER__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( FB_HDMI_OUTPUT_SCALER__AnalogSerialOutput__ + i, FB_HDMI_OUTPUT_SCALER[i+1] );
    }
    
    FB_HDBT_OUTPUT_ARC = new InOutArray<AnalogOutput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        FB_HDBT_OUTPUT_ARC[i+1] = new AnalogOutput( FB_HDBT_OUTPUT_ARC__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( FB_HDBT_OUTPUT_ARC__AnalogSerialOutput__ + i, FB_HDBT_OUTPUT_ARC[i+1] );
    }
    
    FB_HDBT_OUTPUT_STREAM = new InOutArray<AnalogOutput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        FB_HDBT_OUTPUT_STREAM[i+1] = new AnalogOutput( FB_HDBT_OUTPUT_STREAM__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( FB_HDBT_OUTPUT_STREAM__AnalogSerialOutput__ + i, FB_HDBT_OUTPUT_STREAM[i+1] );
    }
    
    FB_HDBT_OUTPUT_SCALER = new InOutArray<AnalogOutput>( 4, this );
    for( uint i = 0; i < 4; i++ )
    {
        FB_HDBT_OUTPUT_SCALER[i+1] = new AnalogOutput( FB_HDBT_OUTPUT_SCALER__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( FB_HDBT_OUTPUT_SCALER__AnalogSerialOutput__ + i, FB_HDBT_OUTPUT_SCALER[i+1] );
    }
    
    // DATA_TX is the single command output that every sender in the class writes to.
    DATA_TX = new StringOutput( DATA_TX__AnalogSerialOutput__, this );
    m_StringOutputList.Add( DATA_TX__AnalogSerialOutput__, DATA_TX );
    
    // The 1000-character buffer holds device text until the change handler removes complete lines.
    DATA_RX = new BufferInput( DATA_RX__AnalogSerialInput__, 1000, this );
    m_StringInputList.Add( DATA_RX__AnalogSerialInput__, DATA_RX );
    
    
    // The wait callbacks must exist before the push handlers can call CreateWait with them.
    __SPLS_TMPVAR__WAITLABEL_0___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_0___CallbackFn );
    __SPLS_TMPVAR__WAITLABEL_1___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_1___CallbackFn );
    
    
    // Handlers are attached last, once every signal and callback they touch has been created.
    SAVE_PRESET.OnDigitalPush.Add( new InputChangeHandlerWrapper( SAVE_PRESET_OnPush_0, false ) );
    RECALL_PRESET.OnDigitalPush.Add( new InputChangeHandlerWrapper( RECALL_PRESET_OnPush_1, false ) );
    CLEAR_PRESET.OnDigitalPush.Add( new InputChangeHandlerWrapper( CLEAR_PRESET_OnPush_2, false ) );
    SYSTEM_POWER.OnDigitalPush.Add( new InputChangeHandlerWrapper( SYSTEM_POWER_OnPush_3, false ) );
    SYSTEM_BEEP.OnDigitalPush.Add( new InputChangeHandlerWrapper( SYSTEM_BEEP_OnPush_4, false ) );
    SYSTEM_REBOOT.OnDigitalPush.Add( new InputChangeHandlerWrapper( SYSTEM_REBOOT_OnPush_5, false ) );
    SYSTEM_STATUS.OnDigitalPush.Add( new InputChangeHandlerWrapper( SYSTEM_STATUS_OnPush_6, false ) );
    // All four elements of an array share one handler, which finds the element through
    // GetLastModifiedArrayIndex.
    for( uint i = 0; i < 4; i++ )
        COAXIAL_VOLUME_UP[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( COAXIAL_VOLUME_UP_OnPush_7, false ) );
        
    for( uint i = 0; i < 4; i++ )
        COAXIAL_VOLUME_MUTE[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( COAXIAL_VOLUME_MUTE_OnPush_8, false ) );
        
    for( uint i = 0; i < 4; i++ )
        COAXIAL_VOLUME_DOWN[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( COAXIAL_VOLUME_DOWN_OnPush_9, false ) );
        
    // Only the up and down keys get release handlers. These clear the shared repeat flag and
    // cancel pending waits.
    for( uint i = 0; i < 4; i++ )
        COAXIAL_VOLUME_UP[i+1].OnDigitalRelease.Add( new InputChangeHandlerWrapper( COAXIAL_VOLUME_UP_OnRelease_10, false ) );
        
    for( uint i = 0; i < 4; i++ )
        COAXIAL_VOLUME_DOWN[i+1].OnDigitalRelease.Add( new InputChangeHandlerWrapper( COAXIAL_VOLUME_DOWN_OnRelease_11, false ) );
        
    for( uint i = 0; i < 4; i++ )
        HDMI_SIGNALSOURCE_SWITCH[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( HDMI_SIGNALSOURCE_SWITCH_OnChange_12, false ) );
        
    for( uint i = 0; i < 4; i++ )
        HDMI_OUTPUT_ARC[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( HDMI_OUTPUT_ARC_OnChange_13, false ) );
        
    for( uint i = 0; i < 4; i++ )
        HDMI_OUTPUT_STREAM[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( HDMI_OUTPUT_STREAM_OnChange_14, false ) );
        
    for( uint i = 0; i < 4; i++ )
        HDMI_OUTPUT_SCALER[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( HDMI_OUTPUT_SCALER_OnChange_15, false ) );
        
    for( uint i = 0; i < 4; i++ )
        HDBT_OUTPUT_ARC[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( HDBT_OUTPUT_ARC_OnChange_16, false ) );
        
    for( uint i = 0; i < 4; i++ )
        HDBT_OUTPUT_STREAM[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( HDBT_OUTPUT_STREAM_OnChange_17, false ) );
        
    for( uint i = 0; i < 4; i++ )
        HDBT_OUTPUT_SCALER[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( HDBT_OUTPUT_SCALER_OnChange_18, false ) );
        
    for( uint i = 0; i < 4; i++ )
        HDMI_HDBT_AUDIO_SWITCH[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( HDMI_HDBT_AUDIO_SWITCH_OnChange_19, false ) );
        
    for( uint i = 0; i < 4; i++ )
        COAXIAL_AUDIO_SWITCH[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( COAXIAL_AUDIO_SWITCH_OnChange_20, false ) );
        
    for( uint i = 0; i < 4; i++ )
        SLIDER_VOLUME_SET[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( SLIDER_VOLUME_SET_OnChange_21, false ) );
        
    // Each serial change runs the line parser, which drains every complete line then in DATA_RX.
    DATA_RX.OnSerialChange.Add( new InputChangeHandlerWrapper( DATA_RX_OnChange_22, false ) );
    
    // The structure declares no members, so the list it fills describes an empty non-volatile
    // store.
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
}

/// <summary>
/// The module does no SIMPL# start-up work; all set-up happens in LogosSplusInitialize.
/// </summary>
public override void LogosSimplSharpInitialize()
{
    
    
    
}

/// <summary>
/// The instance name, reference and string encoding are passed straight to the base SplusObject.
/// </summary>
public UserModuleClass_HDMI_MATRIX_4X4_SWITCH_CN_AV ( string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType ) : base ( InstanceName, ReferenceID, nEncodingType ) {}

/// <summary>
/// Returns 1 for a null reference and 0 otherwise, giving an integer result in place of a bool.
/// </summary>
public int IsNull ( object obj ) {   return ( (obj == null) ? 1 : 0 );     }




/// <summary>
/// Non-volatile storage structure for this module. It declares no fields, so nothing is stored in
/// it.
/// </summary>
[SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : SplusStructureBase
{

    public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
    
    
};


/// <summary>
/// Wraps CEvent so that Reset, Set and Wait return 1 or 0 instead of a bool.
/// </summary>
public class __CEvent__ : CEvent
    {
    public __CEvent__() : base() {}
    public void Close() { base.Close(); }
    public int Reset() { return base.Reset() ? 1 : 0; }
    public int Set() { return base.Set() ? 1 : 0; }
    public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
    }

/// <summary>
/// Wraps CMutex the same way: WaitForMutex returns 1 or 0, and Close and ReleaseMutex pass straight
/// through to the base.
/// </summary>
public class __CMutex__ : CMutex
    {
    public __CMutex__() : base() {}
    public void Close() { base.Close(); }
    public void ReleaseMutex() { base.ReleaseMutex(); }
    public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
     }


}
}

using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFileCollation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFilePolar;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFile
{
    /// <summary>
    /// ファイル出力プロセスのコマンド：実行時にプロセスのファイル出力を行う
    /// </summary>
    public class CommandCreateFile : CommandProcessElement
    {
        /// <summary>ファイル出力処理</summary>
        private readonly Action moOutputFile;

        #region コンストラクタ

        /// <summary>直交座標ファイル出力</summary>
        public CommandCreateFile(FrameContAna oFrameContAna, CreateFileElement oElement)
            : this(oFrameContAna, oElement, oElement.ExecuteAndOutputFile)
        {
        }

        /// <summary>直交座標CADファイル出力</summary>
        public CommandCreateFile(FrameContAna oFrameContAna, CreateCadFileElement oElement)
            : this(oFrameContAna, oElement, oElement.ExecuteAndOutputFile)
        {
        }

        /// <summary>照合結果ファイル出力</summary>
        public CommandCreateFile(FrameContAna oFrameContAna, CreateFileCollationElement oElement)
            : this(oFrameContAna, oElement, oElement.ExecuteAndOutputFile)
        {
        }

        /// <summary>極座標ファイル出力</summary>
        public CommandCreateFile(FrameContAna oFrameContAna, CreateFileARElement oElement)
            : this(oFrameContAna, oElement, oElement.ExecuteAndOutputFile)
        {
        }

        /// <summary>極座標CADファイル出力</summary>
        public CommandCreateFile(FrameContAna oFrameContAna, CreateCadFileARElement oElement)
            : this(oFrameContAna, oElement, oElement.ExecuteAndOutputFile)
        {
        }

        private CommandCreateFile(FrameContAna oFrameContAna, BaseContAnaProcess oProcess, Action oOutputFile)
            : base(oFrameContAna, oProcess)
        {
            moOutputFile = oOutputFile;
        }

        #endregion

        /// <summary>
        /// ファイルを出力する
        /// </summary>
        protected override void ExecuteProcess()
        {
            moOutputFile();
        }
    }
}

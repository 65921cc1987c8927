/*
 * Collects the data blocks of one uploaded file in memory and writes them to disk once the
 * transfer ends. Callers enqueue packets with AddFileBlock as they arrive, then call EndFileSave
 * once with the outcome. EndFileSave hands the write to sydetro.iasm.TaskEx, and the write empties
 * the queue into filePath in arrival order. On success the file is kept and the completion
 * callback receives the file index, the total count and the target path. With any other flag, the
 * file that was just written is deleted.
 */
using sydetro.Type;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using sydetro.Wpf.Progressbar;
using DevExpress.Xpf.Core;
using System.Windows;
using System.IO.Compression;

namespace ClientSolution
{
    /// <summary>
    /// One file of the upload has been written (called from the save task).
    /// </summary>
    internal delegate void OnFileSaveCompleted(object sender, int file_index, int total_filenum, string targetPath);

    internal class UploadFileSave
    {
        public enum _ENDFLAG_
        {
            end_none=0,
            end_success,
            end_fail
        }
        private string filePath;
        private string targetPath;
        private int file_index;
        private int total_filenum;

        private Queue<HWPACKET> packetBlocks = new Queue<HWPACKET>();
        private object thisLock = new object();
        /// <summary>
        /// Stays end_none until EndFileSave stores the outcome. The save task checks it only after
        /// every queued block has been written, and only end_success keeps the file.
        /// </summary>
        private _ENDFLAG_ endFlag = _ENDFLAG_.end_none;
        private OnFileSaveCompleted mOnFileSaveCompleted;

        /// <summary>
        /// The callback is called once the file has been written successfully.
        /// </summary>
        public UploadFileSave(string filePath, int file_index, int total_filenum, OnFileSaveCompleted aOnFileSaveCompleted, string targetPath)
        {
            this.filePath = filePath;
            this.targetPath = targetPath;
            this.file_index = file_index;
            this.total_filenum = total_filenum;
            this.mOnFileSaveCompleted = aOnFileSaveCompleted;
            Debug.WriteLine("FileSave Open : " + filePath);
        }

        public void AddFileBlock(HWPACKET packet)
        {
            packetBlocks.Enqueue(packet);
        }

        public void EndFileSave(_ENDFLAG_ endflag)
        {
            this.endFlag = endflag;
            sydetro.iasm.TaskEx(() =>
            {
                sydetro.iasm.File.CreateDirectory(filePath);
                // FileMode.Create truncates any file already at filePath, so a repeated save
                // starts from an empty file and never appends to an earlier attempt.
                BinaryWriter writer = new BinaryWriter(new FileStream(filePath, FileMode.Create));
                // Dequeue is first in, first out, so blocks land in the file in the order
                // AddFileBlock received them.
                while (packetBlocks.Count > 0)
                {
                    var dequeue = packetBlocks.Dequeue();
                    writer.Write(dequeue.Data.Byte);
                }
                if (this.endFlag == _ENDFLAG_.end_success)
                {
                    writer.Close();
                    Debug.WriteLine("FileSave Success : " + filePath);
                    mOnFileSaveCompleted?.Invoke(this, file_index, total_filenum, targetPath);
                }
                else
                {
                    writer.Close();
                    // Blocks are written before the outcome is checked, so a failed save briefly
                    // leaves a partial file on disk that is removed here.
                    File.Delete(filePath);
                    Debug.WriteLine("FileSave Fail : " + filePath);
                }
            }, AggregateExceptionHandle.Message);
        }
    }
}

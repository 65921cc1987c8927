using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ClientSolution
{
    public partial class SavePathForm : Form
    {
        public string savePath;

        public SavePathForm()
        {
            InitializeComponent();
        }

        private void SavePathForm_Load(object sender, EventArgs e)
        {
            treeView1.Nodes.Add("DeskTop");
            treeView1.Nodes.Add("My Document");
            //내 컴퓨터 드라이버 정보 가져오기
            DriveInfo[] allDrives = DriveInfo.GetDrives();

            //드라이버 정보들을 비교하여 로컬 디스크이면 드라이버에 있는 폴더들을 TreeNode에 추가한다.
            foreach (DriveInfo d in allDrives)
            {
                if (d.DriveType == DriveType.Fixed)
                {
                    // The node text keeps only the first two characters of the drive name, e.g.
                    // "C:\" becomes "C:", so that FullPath of a child reads "C:\Folder" with the
                    // tree's default "\" separator.
                    TreeNode DriveNode = new TreeNode(d.Name.Remove(2));
                    DirectoryInfo DriveInfo = new DirectoryInfo(d.Name);
                    SerchFolder(DriveNode, DriveInfo);
                    treeView1.Nodes.Add(DriveNode);
                }
            }
        }

        //parentNode : 부모 노드
        //info : 자식 폴더들을 가져 오기 위한 디렉토리 정보
        //부모 노드에 있는 폴더들의 자식 폴더들을 추가 시킨다.
        //자식 폴더들을 추가시켜서 Expend 버튼이 생긴다.
        private void SerchFolder(TreeNode parentNode, DirectoryInfo info)
        {
            try
            {
                // Folders that cannot be listed throw here; the empty catch leaves the node with
                // whatever children were added before the failure.
                foreach (DirectoryInfo d in info.GetDirectories()) //info가 가진 디렉토리를 배열로 가져온다.
                {
                    TreeNode currentNode = new TreeNode(d.Name); //현재 불러온 폴더 경로로 노드를 새로 생성한다.
                    DirectoryInfo dirInfo = new DirectoryInfo(d.Name); //현재 폴더의 디렉토리정보를 불러온다.
                    parentNode.Nodes.Add(currentNode); //부모노드에 현재 노드를 추가시킨다.
                }
            }
            catch
            {
            }

        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            //파일 이름이 비어 있으면 메시지를 표시하고 저장하지 않는다.
            if (textBox1.Text == "")
            {
                MessageBox.Show("Set File Name");
                return;
            }

            //label_SelectPath.Text 선택된 폴더 경로, textBox1.Text 파일의 이름(Ex temp)을 이용해서 경로 + fileName + .smd 를 만든다
            if (label_SelectPath.Text == "DeskTop")
                savePath = Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + "\\" + textBox1.Text + ".smd";
            else if (label_SelectPath.Text == "My Document")
                savePath = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\" + textBox1.Text + ".smd";
            else
            {
                // ".." is the designer's initial label text, meaning nothing has been selected
                // yet.
                if (label_SelectPath.Text == ".." || label_SelectPath.Text == "")
                {
                    MessageBox.Show("Select Save Path");
                    return;
                }
                // A child of DeskTop or My Document would give a path starting with those words
                // rather than a real folder.
                savePath = label_SelectPath.Text + "\\" + textBox1.Text + ".smd";
            }

            // Setting DialogResult lets the caller read savePath only when OK was chosen; on
            // cancel savePath stays null.
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            //외부에서 Cancel 버튼을 체크할 수 있도록 Result값을 반환
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            //선택된 폴더의 경로를 가져온다.
            label_SelectPath.Text = treeView1.SelectedNode.FullPath.ToString();

            if (label_SelectPath.Text != "DeskTop" && label_SelectPath.Text != "My Document")
            {
                //전필된 폴더의 경로를 DirectoryInfo 가져온다. -> SerchFolder 함수에서 info 즉 선택된 폴더의 SubFolder를 가져 오려면 Directory 정보가 필요하다.
                DirectoryInfo info = new DirectoryInfo(treeView1.SelectedNode.FullPath.ToString());
                // Children are loaded only on first selection; a node that already has children is
                // not rescanned, so folders created later do not appear until the dialog is
                // reopened.
                if (treeView1.SelectedNode.Nodes.Count == 0)
                    SerchFolder(treeView1.SelectedNode, info);
                treeView1.SelectedNode.Expand();
            }
        }
    }
}

# End to end: each site started through serve.sh, as a user starts it, and used over HTTP.
import io
import os
import pathlib
import re
import subprocess
import time
import zipfile

import pytest
import requests

ROOT = pathlib.Path(__file__).resolve().parent.parent
SAMPLE = 'ExcelWriter/ExcelWriter_HelloWorld.aspx'
TEMPLATE = ROOT / 'src/HelloWorld/ExcelWriter/templates/Hello World.xlsx'


def serve(site, port):
    server = subprocess.Popen(['bash', ROOT / 'serve.sh', site, str(port)], start_new_session=True)
    url = 'http://127.0.0.1:%d/' % port
    while server.poll() is None:
        try:
            if requests.get(url).ok:
                break
        except requests.ConnectionError:
            pass
        time.sleep(1)
    yield url
    server.terminate()
    server.wait()


@pytest.fixture(scope='module')
def hello_world():
    yield from serve('HelloWorld', 8090)


@pytest.fixture(scope='module')
def word_nesting():
    yield from serve('WordNestingAndGrouping', 8091)


def run_sample(url, text):
    session = requests.Session()
    form = dict(re.findall(r'name="(__\w+)" id="\w+" value="([^"]*)"', session.get(url + SAMPLE).text))
    return session.post(url + SAMPLE, data=dict(form, DataValueBox=text, RunHelloWorld='Run'))


def data_value(workbook):
    book = zipfile.ZipFile(io.BytesIO(workbook))
    cell = re.search(r'"DataValue">[^!]+!\$(\w+)\$(\d+)', book.read('xl/workbook.xml').decode()).groups()
    index = re.search(r'<c r="%s%s"[^>]*><v>(\d+)<' % cell, book.read('xl/worksheets/sheet1.xml').decode())
    strings = re.findall(r'<si><t>(.*?)</t>', book.read('xl/sharedStrings.xml').decode())
    return strings[int(index.group(1))] if index else ''


def test_start_page_links_to_sample(hello_world):
    assert 'href="%s"' % SAMPLE in requests.get(hello_world + 'Default.aspx').text
    assert 'id="DataValueBox"' in requests.get(hello_world + SAMPLE).text


def test_sample_returns_trimmed_text_inline(hello_world):
    for text in ('  Hello World  ', ' another text'):
        response = run_sample(hello_world, text)
        assert response.headers['Content-Type'] == 'application/vnd.openxmlformats-officedocument.spreadsheetml.sheet'
        assert response.headers['Content-Disposition'] == 'inline; filename=Output.xlsx'
        assert b'</html>' not in response.content
        assert data_value(response.content) == text.strip()


def test_whitespace_only_binds_empty_string(hello_world):
    assert data_value(run_sample(hello_world, '   ').content) == ''


def test_error_label_hidden_until_template_missing(hello_world):
    assert 'ErrorLabel' not in requests.get(hello_world + SAMPLE).text
    os.rename(TEMPLATE, ROOT / 'moved.xlsx')
    try:
        response = run_sample(hello_world, 'text')
    finally:
        os.rename(ROOT / 'moved.xlsx', TEMPLATE)
    assert re.search(r'id="ErrorLabel"[^>]*>Could not find file', response.text)


def test_master_page_lays_out_example_page(word_nesting):
    page = requests.get(word_nesting + 'Default.aspx').text
    assert re.search(r'id="ctl00_form1">.*<h1>Word Nesting and Grouping</h1>.*Site1.Master.*</form>', page, re.S)

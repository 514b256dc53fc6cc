$(function () {
    var $table = $('#UnitProjectTable');
    var createModal = new abp.ModalManager('/ProjectManagement/Projects/UnitProject/CreateModal');
    var editModal = new abp.ModalManager('/ProjectManagement/Projects/UnitProject/EditModal');
    var projectId = null;

    function load() {
        $.get('/api/ics/project-management/projects/unit-project', {
            sysNo: $('#SysNo').val(),
            projectId: projectId || undefined,
            name: $('#Filter_Name').val(),
            code: $('#Filter_Code').val(),
            maxResultCount: 1000
        }, function (result) {
            $table.find('tbody').empty().append(result.items.map(function (item) {
                var $edit = $('<button type="button" class="btn btn-outline-primary btn-sm"></button>')
                    .text($table.data('editText'))
                    .on('click', function () { editModal.open({ id: item.id }); });
                return $('<tr></tr>').append($('<td></td>').append($edit), $table.find('th[data-field]').map(function () {
                    return $('<td></td>').text(item[$(this).data('field')] || '')[0];
                }).get());
            }));
        });
    }

    $(document).on('projectSelected', function (e, project) {
        projectId = project.id;
        load();
    });
    $('#FilterForm').on('submit', function (e) {
        e.preventDefault();
        load();
    });
    $('#NewUnitProjectButton').on('click', function () {
        if (!projectId) {
            alert($(this).data('pickFirstText'));
            return;
        }
        createModal.open({ projectId: projectId, sysNo: $('#SysNo').val() });
    });
    createModal.onResult(load);
    editModal.onResult(load);
    load();
});
